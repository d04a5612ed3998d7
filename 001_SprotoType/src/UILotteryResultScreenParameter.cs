/// <summary>
/// Carries the result index, which the result screen reads as 1 or 2.
/// </summary>
public class UILotteryResultScreenParameter : ScreenParameter
{
    public int index;

    public UILotteryResultScreenParameter(int index)
    {
        this.index = index;
    }
}
