/*
 * Holds four text fields that UIFamilyPKItemScreen fills per list row.
 */
using TMPro;

public class UIFamilyPKItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtJiaZu;

    public TextMeshProUGUI txtZuZhang; 

    public TextMeshProUGUI txtRengShu; 

    public TextMeshProUGUI txtShengWang; 
}
