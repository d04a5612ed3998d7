/*
 * Shows a popup with two pet previews, each rendered with its own aura id, and sends the player's
 * choice for one pet index to the server. OnInit relies on m_Ctrl, which OnLoadSuccessed sets, so
 * loading must finish first. OnInit then reads the parameter, binds the buttons and renders both
 * previews. Each preview is keyed by the controller name plus "1" or "2", and OnClose hides both
 * keys.
 */
using DG.Tweening;
using Framework;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIGuangHuanMesScreenParameter : ScreenParameter {
    /// <summary>
    /// petImg and AruaId feed the first preview and petImg1 and AruaId1 the second; petIndex is
    /// sent back with either choice.
    /// </summary>
    public long petImg;
    public long AruaId;
    public long petImg1;
    public long AruaId1;
    public long petIndex;

    public UIGuangHuanMesScreenParameter(long _petImg, long _AruaId, long _petImg1, long _AruaId1,
        long _petIndex) {
        petImg = _petImg;
        AruaId = _AruaId;
        petImg1 = _petImg1;
        AruaId1 = _AruaId1;
        petIndex = _petIndex;
    }
}

public class UIGuangHuanMesScreen : ScreenBase {
    private UIGuangHuanMesCtrl m_Ctrl;
    private UIGuangHuanMesScreenParameter m_Param;

    public UIGuangHuanMesScreen(ScreenParameter parameter) : base("UIGuangHuanMes", parameter) {
    }

    protected override void OnLoadSuccessed() {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIGuangHuanMesCtrl;

        OnHuanPi();
    }

    private void OnHuanPi() {
        // Assumes huanPi.images has at least five entries; each slot gets a named sprite from one
        // of the two public atlas bundles.
        m_Ctrl.huanPi.images[0].image.sprite =
            UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
                UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite =
            UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
                UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite =
            UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
                UIAtlasManager.Instance.GetABName("uispr_public"), "loginjiazai");
        m_Ctrl.huanPi.images[3].image.sprite =
            UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
                UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[4].image.sprite =
            UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
                UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");
    }

    protected override void OnInit() {
        base.OnInit();
        m_Param = param as UIGuangHuanMesScreenParameter;
        InitEvent();
        InitScreen();
    }

    private void InitEvent() {
        // OK sends false and No sends true as the second argument; both buttons then close the
        // popup.
        m_Ctrl.btnOk.onClick.AddListener(() => {
            ClientSendProtocolMsg.SendHandleRandArua(m_Param.petIndex, false);
            CloseSelf();
        });

        m_Ctrl.btnNo.onClick.AddListener(() => {
            ClientSendProtocolMsg.SendHandleRandArua(m_Param.petIndex, true);
            CloseSelf();
        });
    }

    private void InitScreen() {
        // Hiding the key first clears any model still shown under the same name before a new one
        // is drawn into the raw image.
        UIRoleAgenter.Instance.HideUIRole(ctrl.name + "1");
        UIRoleAgenter.Instance.ShowUIRoleToRawImage(ctrl.name + "1", m_Ctrl.raw, m_Param.petImg, 0, 1, 3,
            m_Param.AruaId, 0, 0, true, 1.2f, EUnityLayer.NewUiRole, 0, 0, null, 0);
        m_Ctrl.raw.SetActiveEx(true);

        UIRoleAgenter.Instance.HideUIRole(ctrl.name + "2");
        UIRoleAgenter.Instance.ShowUIRoleToRawImage(ctrl.name + "2", m_Ctrl.raw1, m_Param.petImg1, 0, 1, 3,
            m_Param.AruaId1, 0, 0, true, 1.2f, EUnityLayer.NewUiRole, 0, 0, null, 0);
        m_Ctrl.raw1.SetActiveEx(true);
    }

    /// <summary>
    /// The empty body makes a click on the mask do nothing here, which leaves the two buttons to
    /// close the popup.
    /// </summary>
    protected override void OnClickMask() {
    }

    /// <summary>
    /// Hides both keyed models so they don't stay rendered after the popup closes.
    /// </summary>
    protected override void OnClose() {
        base.OnClose();
        UIRoleAgenter.Instance.HideUIRole(ctrl.name + "1");
        UIRoleAgenter.Instance.HideUIRole(ctrl.name + "2");
    }
}
