/*
 * View references for a collapsible skill entry: collapsed name line, expanded title, description,
 * cost lines and usage count.
 */
using TMPro;
using UnityEngine.UI;

public class BattleSelectSkillItemCtrl : UISubCtrlBase
{
    public Button shrinkage;  //收缩按钮
    public Button show;  //展开按钮
    //没使用次数
    public TextMeshProUGUI txtContent;

    //展开后的信息
    public TextMeshProUGUI txtTitle;
    public TextMeshProUGUI txtContent1;
    public TextMeshProUGUI txtHp;
    public TextMeshProUGUI txtMp;

    //使用次数
    public TextMeshProUGUI txtUsed;

}
