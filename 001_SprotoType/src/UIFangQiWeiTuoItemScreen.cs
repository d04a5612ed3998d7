/*
 * Fills one requirement row in one of two modes. The pet overload hides the item view and shows
 * the pet, with message 31007 formatted from trans and level. The item overload hides the pet view
 * and shows the item, with a count text such as 0/5 for num 5. Each call builds a fresh inner
 * screen over the row's widget.
 */
using UnityEngine;

public class UIFangQiWeiTuoItemScreen : SubScreenBase
{
    private UIFangQiWeiTuoItemCtrl m_Ctrl;
    public UIFangQiWeiTuoItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIFangQiWeiTuoItemCtrl;
    }

    public void Updata(long petId, long trans, long level)
    {
        m_Ctrl.itemCtrl.SetActiveEx(false);
        CommonPetScreen petScreen = new CommonPetScreen(m_Ctrl.petCtrl, null);
        petScreen.Init();
        petScreen.UpdatePet(petId,0,0,true);
        m_Ctrl.txtNum.text = LanguageUtil.GetLanguageMsgByID(31007, trans, level);
        m_Ctrl.petCtrl.SetActiveEx(true);
    }
    public void Updata(long itemId, long num)
    {
        m_Ctrl.petCtrl.SetActiveEx(false);
        UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
        itemScreen.Init();
        itemScreen.UpdateItemById(itemId, (int)num);
        m_Ctrl.txtNum.text = "0"+ "/" + num;
        m_Ctrl.itemCtrl.SetActiveEx(true);
    }
}
