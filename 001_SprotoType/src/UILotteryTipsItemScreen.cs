/*
 * A cell that shows one lottery prize definition. Updata sets the background and icon sprites from
 * the define's image ids, then writes the name and description looked up by the define's ID.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UILotteryTipsItemCtrl : UISubCtrlBase
{
    public Image bg;
    public Image icon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtInfo;
}
public class UILotteryTipsItemScreen : SubScreenBase
{
    public UILotteryTipsItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    private UILotteryTipsItemCtrl m_Ctrl;
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILotteryTipsItemCtrl;
    }

    public void Updata(Data.LotteryDefine define)
    {
        m_Ctrl.bg.sprite = UITool.GetLotterySprite(define.diId);
        // The numeric image id is turned into a string key for the same lottery sprite lookup the
        // background uses.
        m_Ctrl.icon.sprite = UITool.GetLotterySprite(define.imageId.ToString());
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetLotteryName(define.ID);
        m_Ctrl.txtInfo.text = SingletonTemplate<DataManager>.Instance.GetLotteryDes(define.ID);
    }
}
