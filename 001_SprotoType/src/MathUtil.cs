/// <summary>
/// Converts money amounts with fixed factors. WorldCurrencyToRMB multiplies and RMBToWorldCurrency
/// divides by the same factor, so a round trip gives back the input apart from float rounding; for
/// example, 100 TWD becomes 22.3561 RMB. WorldCurrencyToTW multiplies by its own factors.
/// TWToWorldCurrency divides only on a Taiwan server; on any other server it passes RMB through
/// unchanged. Any currency without a case returns 0.
/// </summary>
public class MathUtil
{
    /// <summary>
    /// 各国货币折算多少人民币
    /// </summary>
    /// <param name="worldCurrency"></param>
    /// <param name="formMoney"></param>
    /// <returns></returns>
    public static float WorldCurrencyToRMB(EWorldCurrency worldCurrency, float formMoney)
    {
        switch (worldCurrency)
        {
            case EWorldCurrency.RMB:
                return formMoney;
            case EWorldCurrency.TWD:
                return formMoney * 0.223561F;
            case EWorldCurrency.HKD:
                return formMoney * 0.807948F;
            case EWorldCurrency.USD:
                return formMoney * 6.3174F;
        }
        return 0;
    }

    public static float RMBToWorldCurrency(EWorldCurrency worldCurrency, float formMoney)
    {
        switch (worldCurrency)
        {
            case EWorldCurrency.RMB:
                return formMoney;
            case EWorldCurrency.TWD:
                return formMoney / 0.223561F;
            case EWorldCurrency.HKD:
                return formMoney / 0.807948F;
            case EWorldCurrency.USD:
                return formMoney / 6.3174F;
        }
        return 0;
    }

    public static float TWToWorldCurrency(EWorldCurrency worldCurrency, float formMoney)
    {
        if (Common.isTaiwanServer())
        {
            switch (worldCurrency)
            {
                case EWorldCurrency.RMB:
                    return formMoney / 4.473043F;
                case EWorldCurrency.TWD:
                    return formMoney;
                case EWorldCurrency.HKD:
                    return formMoney / 4F;
                case EWorldCurrency.USD:
                    return formMoney / 28.258F;
            }
        }
        else if (worldCurrency == EWorldCurrency.RMB)
        {
            return formMoney;
        }
        return 0;
    }
    
    public static float WorldCurrencyToTW(EWorldCurrency worldCurrency, float formMoney)
    {
        switch (worldCurrency)
        {
            case EWorldCurrency.RMB:
                return formMoney * 4.473043F;
            case EWorldCurrency.TWD:
                return formMoney;
            case EWorldCurrency.HKD:
                return formMoney * 3.613985F;
            case EWorldCurrency.USD:
                return formMoney * 28.258F;
        }
        return 0;
    }
}
