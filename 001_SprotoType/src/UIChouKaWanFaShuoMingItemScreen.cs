/*
 * One row of the lottery rules list. Updata takes a lottery definition, uses the item of its first
 * reward entry for the icon, and gets the name and description from the data manager by the
 * definition's ID.
 */
using UnityEngine.UI;
using TMPro;
using Data;

public class UIChouKaWanFaShuoMingItemCtrl : UISubCtrlBase  
{
    public Image icon;

    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtInfo;
}
public class UIChouKaWanFaShuoMingItemScreen : SubScreenBase
{
    UIChouKaWanFaShuoMingItemCtrl m_Ctrl;

    public UIChouKaWanFaShuoMingItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIChouKaWanFaShuoMingItemCtrl;
    }
    public  void Updata(LotteryDefine define)
    {
        // Precondition: define.Item must have at least one entry, and only the first entry is
        // shown.
        ItemDefine itemDefine =  Common.m_Configs.GetItemByID(define.Item[0].itemId);

        m_Ctrl.icon.sprite = UITool.GetItemSprite(itemDefine.imageId) ;
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetLotteryName(define.ID); 
        m_Ctrl.txtInfo.text = SingletonTemplate<DataManager>.Instance.GetLotteryDes(define.ID);
    }
}
