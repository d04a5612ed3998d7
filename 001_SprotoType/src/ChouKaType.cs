//抽卡类型
public enum ChouKaType
{
    /// <summary>
    /// Values are indices 0 to 4, not draw counts; Ten is 3.
    /// </summary>
    Init = 0,   //初始
    One = 1,    //单抽
    Five = 2,   //五连抽
    Ten = 3,    //十连抽
    DaXiao = 4, //大小
}
