/*
 * Fills one entry of a requirements list, either with a pet plus a text built from its trans and
 * level, or with an item plus a count text. Each Updata overload hides the other widget, builds
 * and initialises a fresh sub-screen over its own widget, then shows that widget. OnInit must run
 * first because it sets m_Ctrl.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIJieShouWeiTuoItemCtrl: UISubCtrlBase {
    public CommonPetCtrl petCtrl;
    public UICommonItemCtrl itemCtrl;
    public TextMeshProUGUI txtNum;
}

public class UIJieShouWeiTuoItemScreen : SubScreenBase {
    UIJieShouWeiTuoItemCtrl m_Ctrl;
    public UIJieShouWeiTuoItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIJieShouWeiTuoItemCtrl;
    }
    public void Updata(long petId, long trans , long level)
    {
        m_Ctrl.itemCtrl.SetActiveEx(false);
        CommonPetScreen petScreen = new CommonPetScreen(m_Ctrl.petCtrl, null);
        petScreen.Init();
        petScreen.UpdatePet(petId ,0,0 ,true);
        m_Ctrl.txtNum.text = LanguageUtil.GetLanguageMsgByID(31007 ,new object[] { trans ,level });
        m_Ctrl.petCtrl.SetActiveEx(true);
    }
    public void Updata(long itemId ,long num)
    {
        m_Ctrl.petCtrl.SetActiveEx(false);
        UICommonItemScreen item = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
        item.Init();
        item.UpdateItemById(itemId, (int)num);
        // The count text always starts at zero, so num 5 shows "0/5".
        m_Ctrl.txtNum.text = "0" + "/"+ num;
        m_Ctrl.itemCtrl.SetActiveEx(true);
    }
}
