/*
 * Confirmation dialog for one item and a required amount. It shows the item, paints the
 * owned/required count red or green, and on OK invokes the caller's action only if enough was
 * owned when the dialog opened. The parameter object carries itemId, num and action.
 * OnLoadSuccessed sets m_Ctrl and skins the panel; OnInit reads m_Ctrl, fills the view and wires
 * the three buttons.
 */
using System;
using TMPro;
using UnityEngine.UI;

public class UIDuiHuanFangRuCtrl : UICtrlBase
{
    public Button btnClose;
    public UICommonItemCtrl itemCtrl;
    public TextMeshProUGUI txtNum;
    public Button btnOk;
    public Button btnNo;
    public UIImgHuanPi huanPi;
}

/// <summary>
/// Built by the caller and read back in OnInit through param; num is the amount that the owned
/// count is compared against.
/// </summary>
public class UIDuiHuanFangRuScreenParameter : ScreenParameter
{
    public long itemId;
    public long num;
    public Action action;

    public UIDuiHuanFangRuScreenParameter(long _itemId, long _num, Action _action)
    {
        itemId = _itemId;
        num = _num;
        action = _action; 
    }
}

public class UIDuiHuanFangRuScreen : ScreenBase
{
    private UIDuiHuanFangRuCtrl m_Ctrl;
    private UIDuiHuanFangRuScreenParameter m_Param;
    private bool hasEnough;
    public UIDuiHuanFangRuScreen(ScreenParameter parameter) : base("UIDuiHuanFangRu", parameter) { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = this.ctrl as UIDuiHuanFangRuCtrl;
        this.OnHuanPi();
    }


    /// <summary>
    /// Assigns six sprites to huanPi.images slots 0 to 5, so the prefab's huanPi list needs at
    /// least six entries.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[4].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big2");
    }


    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIDuiHuanFangRuScreenParameter;

        // The item display is a sub screen driven by itemCtrl and filled from itemId alone.
        this.CreateSubScreen<UICommonItemScreen>(m_Ctrl.itemCtrl).UpdateItemById(m_Param.itemId);
        int ownedCount = Singleton<ItemLogic>.Instance.GetItemCount(m_Param.itemId); 
        // Equal counts pass: owned 5 with num 5 shows a green 5/5, while owned 3 with num 5 shows
        // a red 3/5.
        if (ownedCount < m_Param.num)
        {
            // hasEnough is fixed when the dialog opens, and the count is not checked again when OK is
            // pressed.
            hasEnough = false;
            m_Ctrl.txtNum.text = string.Format("<color=#ff0000>{0}/{1}</color>", ownedCount, m_Param.num);
        }
        else
        {
            hasEnough = true;
            m_Ctrl.txtNum.text = string.Format("<color=#36ff00>{0}/{1}</color>", ownedCount, m_Param.num);
        }

        // OK always closes the dialog, but runs the action only when hasEnough is true. action may be
        // null.
        m_Ctrl.btnOk.onClick.AddListener(() =>
        {
            if (hasEnough)
            {
                m_Param.action?.Invoke();
            }
            CloseSelf();
        });

        // Cancel closes without invoking the action; btnClose gets the screen's own close handling
        // through RegisterScreenClose.
        m_Ctrl.btnNo.onClick.AddListener(() =>
        {
            CloseSelf();
        });
        this.RegisterScreenClose(m_Ctrl.btnClose);
    }
}
