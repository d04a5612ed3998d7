/// <summary>
/// Indexes UICommonQuestionCtrl.outLines and textColor.
/// </summary>
public enum EUICommonQuestionMode
{
    Nomarl,
    Right,
    ERROR,
}
