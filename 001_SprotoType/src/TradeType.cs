/// <summary>
/// Three trade types, numbered 0 to 2 in declaration order: Cash, WXSM, AlipayFastPay.
/// </summary>
public enum TradeType
{
    Cash,
    WXSM,
    AlipayFastPay,
}
