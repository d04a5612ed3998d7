/*
 * Sets up a settings panel when it wakes. It loads fixed sprites from asset bundles into the
 * skin's image slots, then wires a log toggle, a hide-mode toggle and an offline-idle button. The
 * log toggle persists its state and broadcasts it. The hide-mode toggle changes nothing locally:
 * it only sends a request, and when the NewRole_RealHideMode response arrives, OnRealHideMode
 * rebuilds the toggle from the role's hideMode. The offline-idle button first checks recharge,
 * then asks for confirmation before sending the offline request.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UISetting_melnorio : MonoBehaviour
{
    /// <summary>
    /// Its images list must hold at least 14 entries, because Awake writes indices 0 through 13.
    /// </summary>
    public UIImgHuanPi_melnorio huanPi_Melnorio;

    [Header("关闭日志")]
    public ToggleEx togRZ;
    [Header("真实屏蔽")]
    public ToggleEx togPB;

    public Button btnLX;

    private void Awake()
    {
        // Each slot gets a sprite found by bundle name and sprite name, so the index order must
        // match the prefab's image layout.
        huanPi_Melnorio.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_anse-TONGYONG");
        huanPi_Melnorio.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_shezhi-kuang");
        huanPi_Melnorio.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "btn_85");

        huanPi_Melnorio.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_shezhi-kuang2");
        huanPi_Melnorio.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "btn_85");

        huanPi_Melnorio.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_shezhi-kuang");
        huanPi_Melnorio.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "btn_85");

        huanPi_Melnorio.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_shezhi-kuang2");
        huanPi_Melnorio.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "btn_85");

        huanPi_Melnorio.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_anse-TONGYONG");
        huanPi_Melnorio.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_anse-TONGYONG");
        huanPi_Melnorio.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_anse-TONGYONG");

        huanPi_Melnorio.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_renwuxingxi-dikuang");

        // Only this last slot loads from the public bundle instead of the settings bundle.
        huanPi_Melnorio.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big2");

        // Unregistering first keeps a single registration of this handler even if one already
        // exists.
        EventManager.UnRegSprotoEvent<NewRole_RealHideMode.response>(OnRealHideMode);
        EventManager.RegSprotoEvent<NewRole_RealHideMode.response>(OnRealHideMode);

        // Only a stored value of 1 shows logging as closed.
        togRZ.IsOn = LocalStore.GetIntValue("CloseRZ") == 1 ? true : false;
        // Clearing first means only the listener below runs, whatever was attached in the prefab.
        togRZ.onValueChanged.RemoveAllListeners();
        togRZ.onValueChanged.AddListener(isOn =>
         {
             int closeRz = isOn ? 1 : 0;
             LocalStore.SetIntValue("CloseRZ", closeRz);
             // Listeners receive 1 when logging is closed and 0 otherwise.
             EventManager.onCloseRz.BroadcastMessage(closeRz);
         });

        // The toggle mirrors the server-side hideMode, where 1 means on.
        togPB.IsOn = Singleton<Role>.Instance.roleAttr.hideMode == 1L ? true : false;
        togPB.onValueChanged.RemoveAllListeners();
        togPB.onValueChanged.AddListener(isOn =>
         {
             // The new isOn value is ignored; the request is sent and the toggle is corrected
             // later in OnRealHideMode.
             ClientSendProtocolMsg.SendRealHideMode();
         });

        btnLX.onClick.RemoveAllListeners();
        btnLX.onClick.AddListener(() =>
        {
            if (!Singleton<RoleLogic>.Instance.isHaveEnoughRecharge())
            {
                Role role = Singleton<Role>.Instance;
                // The shortfall is the configured requirement minus the role's recharge total; for
                // example, 500 required and 200 recharged gives 300 in the message.
                long jian = Common.m_Configs.GetConfig().offLineAfkRequiredRecharge - role.roleAttr.rechargeDenar;
                string text = LanguageUtil.GetLanguageMsgByID(40000000233, new object[] { jian });
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(text, (EResult result) =>
                {
                    if (result == EResult.Yes)
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UINewStonePayScreen>();
                    }
                }));
                // Returning here means a player without enough recharge never reaches the offline
                // request, even after choosing Yes.
                return;
            }

            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(40000000152), (EResult result) =>
            {
                if (result == EResult.Yes)
                {
                    Debug.Log("离线挂机成功，累计充值满足条件");
                    ClientSendProtocolMsg.SendRoleOffLine();
                }
            }));
        });
    }

    /// <summary>
    /// Listeners are removed before IsOn is set, so that if setting it raises onValueChanged the
    /// sync cannot send another hide-mode request.
    /// </summary>
    private void OnRealHideMode(NewRole_RealHideMode.response response)
    {
        togPB.onValueChanged.RemoveAllListeners();
        togPB.IsOn = Singleton<Role>.Instance.roleAttr.hideMode == 1L ? true : false;
        togPB.onValueChanged.AddListener(isOn =>
        {
            ClientSendProtocolMsg.SendRealHideMode();
        });
    }

    /// <summary>
    /// Unregisters so that a destroyed panel no longer receives hide-mode responses.
    /// </summary>
    private void OnDestroy()
    {
        EventManager.UnRegSprotoEvent<NewRole_RealHideMode.response>(OnRealHideMode);
    }

}
