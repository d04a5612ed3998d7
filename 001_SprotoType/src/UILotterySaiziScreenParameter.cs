/// <summary>
/// Carries the num value that the dice screen sends with its request.
/// </summary>
public class UILotterySaiziScreenParameter : ScreenParameter
{
    public int num;

    public UILotterySaiziScreenParameter(int num)
    {
        this.num = num;
    }
}
