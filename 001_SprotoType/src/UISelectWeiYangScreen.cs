/*
 * A popup that lists items for one slot type and returns the player's pick to the caller. The
 * parameter's type chooses which list DataManager.GetWeiyangDanyao returns, and each
 * UISelectWeiYangItemScreen cell is bound to one entry. A cell click reaches this screen through
 * the shared EventManager.OnWeYangItem broadcast, which records the id and index. Saving passes
 * that pair to the parameter's action and closes the popup. Closing removes the broadcast
 * listener.
 */
using Data;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UISelectWeiYangCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuse;
    public Button btnSave;
    public UIImgHuanPi huanPi;
}
public class UISelectWeiYangScreenParameter : ScreenParameter
{
    public int type;
    /// <summary>
    /// Called on save with the chosen item id and its cell index. It may be null, and then saving
    /// only closes the popup.
    /// </summary>
    public Action<long, long> action;

    public UISelectWeiYangScreenParameter(int type, Action<long, long> action)
    {
        this.type = type;
        this.action = action;
    }
}
public class UISelectWeiYangScreen : ScreenBase
{
    UISelectWeiYangCtrl m_Ctrl;
    UISelectWeiYangScreenParameter m_Param;

    List<long> itemIds = new List<long>();

    public UISelectWeiYangScreen(ScreenParameter parameter)
           : base("UISelectWeiYang", parameter)
    {

    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UISelectWeiYangCtrl;
        HuanPi();
    }
    /// <summary>
    /// Fills the eight skin slots of huanPi with sprites loaded by bundle and sprite name, so the
    /// prefab's list needs at least eight entries.
    /// </summary>
    void HuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
          SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
             SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                     SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_bg_yaoji");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                     SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_btn1");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                     SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_btn2");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                     SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                                  SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
    }
    /// <summary>
    /// Uses m_Ctrl, which OnLoadSuccessed assigns, so loading must finish before this runs.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UISelectWeiYangScreenParameter;
        // Loaded before InitScreen hooks up OnUpdate, which reads this list by cell index.
        itemIds = SingletonTemplate<DataManager>.Instance.GetWeiyangDanyao(m_Param.type);
        InitEvent();
        InitScreen();

    }
    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);

        // The event is shared by all item cells. The matching removal in OnClose stops a closed
        // popup from still receiving clicks.
        EventManager.OnWeYangItem.AddEventListener(OnWeYangItem);
        m_Ctrl.btnSave.onClick.AddListener(() => {
            m_Param.action?.Invoke(itemID, sindex);
            CloseSelf();
        });
    }
    void InitScreen()
    {
        m_Ctrl.reuse.cellScreenBase = typeof(UISelectWeiYangItemScreen);
        m_Ctrl.reuse.onUpdateCell = OnUpdate;
        // The cell count is fixed at five, so the list returned for this type must hold at least
        // five ids or OnUpdate indexes past its end.
        m_Ctrl.reuse.cellCount = 5;
    }
    void OnUpdate(SubScreenBase subScreen, int index)
    {
        (subScreen as UISelectWeiYangItemScreen).Updata(itemIds[index], index);
        // Overwritten for every cell drawn until a click sets a real selection.
        if (itemID == 0)
            sindex = index;
    }
    /// <summary>
    /// Stays 0 until a cell is clicked. The save button reports whatever pair is held at that
    /// moment.
    /// </summary>
    public long itemID;
    int sindex;
    /// <summary>
    /// Receives the broadcast from a clicked cell. The index arrives as a long and is narrowed to
    /// the int stored in sindex.
    /// </summary>
    void OnWeYangItem(long _itemId, long _index)
    {
        itemID = _itemId;
        sindex = (int)_index;
    }


    protected override void OnClose()
    {
        base.OnClose();
        EventManager.OnWeYangItem.RemoveListener(OnWeYangItem);
    }
}
