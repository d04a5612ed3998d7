/*
 * Fills one row of the lottery tips list from a lottery config entry. The icon sprite is loaded
 * from the lottery bundle by the entry's imageId, and the name and description text come from
 * DataManager by the entry's ID.
 */
using UnityEngine;

public class UILotteryNewTipsItemScreen : SubScreenBase
{
    UILotteryNewTipsItemCtrl m_Ctrl;
    public UILotteryNewTipsItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILotteryNewTipsItemCtrl;
    }

    public void Updata(Data.LotteryDefine define)
    {
        m_Ctrl.icon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), define.imageId.ToString());
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetLotteryName(define.ID);
        m_Ctrl.txtInfo.text = SingletonTemplate<DataManager>.Instance.GetLotteryDes(define.ID);
    }
}
