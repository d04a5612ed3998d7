/*
 * Drives a settings panel when it wakes. It fills 19 image slots with sprites from the settings
 * and public bundles, registers for hide-mode responses, and wires a logout button, three toggles
 * and an offline-idle button. The log and battle toggles persist 1 or 0 under their LocalStore
 * keys. The hide-mode toggle only sends a request, and OnRealHideMode rebuilds it from the role's
 * hideMode once the response arrives. The battle toggle also updates wings on live battle roles,
 * but only when the state machine is in the battle state. OnDestroy removes the response handler
 * that Awake registered.
 */
using UnityEngine;
using UnityEngine.UI;
using SprotoType;

/// <summary>
/// Same panel as UISetting_melnorio plus logout and a battle wing toggle. Offline idle is offered here
/// without a recharge check.
/// </summary>
public class UISetting_yh : MonoBehaviour
{
    /// <summary>
    /// Its images list must hold at least 19 entries, because Awake writes indices 0 through 18.
    /// </summary>
    public UIImgHuanPi_yh huanPi_Yh;
    /// <summary>
    /// Logout button; its confirmation callback switches the state machine to NewLoginOut.
    /// </summary>
    public Button btnOut;

    [Header("关闭日志")]
    public ToggleEx togRZ;
    [Header("真实屏蔽")]
    public ToggleEx togPB;
    [Header("战斗屏蔽")]
    public ToggleEx togZD;

    public Button btnLX;
    void Awake()
    {
        // Each slot gets a sprite found by bundle name and sprite name, so the index order must
        // match the prefab's image layout.
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_anse-TONGYONG");
        huanPi_Yh.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_shezhi-kuang");
        huanPi_Yh.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "btn_85");

        huanPi_Yh.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_shezhi-kuang2");
        huanPi_Yh.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "btn_85");

        huanPi_Yh.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_shezhi-kuang");
        huanPi_Yh.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "btn_85");

        huanPi_Yh.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_shezhi-kuang2");
        huanPi_Yh.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "btn_85");

        huanPi_Yh.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_shezhi-kuang");
        huanPi_Yh.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "btn_85");

        huanPi_Yh.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_shezhi-kuang2");
        huanPi_Yh.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "btn_85");

        huanPi_Yh.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_anse-TONGYONG");
        huanPi_Yh.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_anse-TONGYONG");
        huanPi_Yh.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_anse-TONGYONG");

        huanPi_Yh.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisetting"), "img_renwuxingxi-dikuang");

        // The last two slots load from the public bundle and use two different button sprites.
        huanPi_Yh.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big2");
        huanPi_Yh.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");

        // Unregistering first keeps a single registration of this handler even if one already
        // exists.
        EventManager.UnRegSprotoEvent<NewRole_RealHideMode.response>(OnRealHideMode);
        EventManager.RegSprotoEvent<NewRole_RealHideMode.response>(OnRealHideMode);

        btnOut.onClick.RemoveAllListeners();
        btnOut.onClick.AddListener(() =>
        {
            string text = LanguageUtil.GetLanguageMsgByID(70120);
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(text, (EResult resuble) =>
            {
                // The callback switches to NewLoginOut whatever result it receives, passing false
                // in LoginOutParam.
                SingletonTemplate<StateMachine>.Instance.ChangeState<NewLoginOut>(new LoginOutParam(false));

            }, true));
        });

        // Only a stored value of 1 shows logging as closed; listeners receive 1 or 0.
        togRZ.IsOn = LocalStore.GetIntValue("CloseRZ") == 1 ? true : false;
        togRZ.onValueChanged.RemoveAllListeners();
        togRZ.onValueChanged.AddListener(isOn =>
        {
            int closeRz = isOn ? 1 : 0;
            LocalStore.SetIntValue("CloseRZ", closeRz);
            EventManager.onCloseRz.BroadcastMessage(closeRz);
        });

        // The toggle mirrors the server-side hideMode, where 1 means on.
        togPB.IsOn = Singleton<Role>.Instance.roleAttr.hideMode == 1L ? true : false;
        togPB.onValueChanged.RemoveAllListeners();
        togPB.onValueChanged.AddListener(isOn =>
        {
            // The new isOn value is ignored; the request is sent and OnRealHideMode later sets the
            // toggle from the updated role data.
            ClientSendProtocolMsg.SendRealHideMode();
        });

        // Only a stored value of 1 shows the toggle on.
        togZD.IsOn = LocalStore.GetIntValue("BattleWingFlg") == 1 ? true : false;
        togZD.onValueChanged.RemoveAllListeners();
        togZD.onValueChanged.AddListener(isOn =>
        {
            int wingFlag = isOn ? 1 : 0;
            // The flag is saved before the battle check, so it is stored even when no battle is
            // running.
            LocalStore.SetIntValue("BattleWingFlg", wingFlag);

            // Outside the battle state only the stored flag changes; live roles are updated only
            // while a battle runs.
            if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Battle)
            {
                // A null role map skips the live update without error.
                if (SingletonTemplate<BattleScene>.Instance.m_battleRoleGo != null)
                {
                    foreach (var item in SingletonTemplate<BattleScene>.Instance.m_battleRoleGo)
                    {
                        // Null entries in the role map are skipped.
                        if (item.Value != null)
                        {
                            // The argument is inverted: turning the toggle on calls
                            // hideWing(false), and turning it off calls hideWing(true).
                            item.Value.GetComponent<RoleBattleEvent>().hideWing(!isOn);
                        }
                    }
                }
            }
        });

        btnLX.onClick.RemoveAllListeners();
        btnLX.onClick.AddListener(() =>
        {
            // Unlike UISetting_melnorio, there is no top-up check before this confirmation.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(40000000152), (EResult result) =>
            {
                if (result == EResult.Yes)
                {
                    Debug.Log("aaaaaaa");
                    // Only a Yes result sends the offline request; any other result closes the
                    // dialog without action.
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
