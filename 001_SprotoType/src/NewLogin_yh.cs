/*
 * Runs a login panel that loads skin sprites, wires its buttons and listens for server-choice and
 * test-mode events when it wakes. Account login requires 5 to 12 characters in each field, saves
 * the login type, account and password locally, then sends the request. Guest login sends the
 * device identifier with a fixed password instead. Both login paths save the server id from the
 * latest OnIP event, and both pass the reply to OnResult. On result 1, OnResult stores the area
 * list and opens the role selection screen. The route selector appears only in test mode;
 * otherwise it is parked far off screen.
 */
using UnityEngine;
using UnityEngine.UI;
public class NewLogin_yh : MonoBehaviour
{

    public UIImgHuanPi_yh huanPi_Yh;
    public Button btnLogin;//cdkey登录按钮
    public TMPro.TMP_InputField accon;
    public TMPro.TMP_InputField password;//密码
    public Button btnZ;//帐号密码控价 
    public Button btnY;//一键登录 

    public Image imgBG;
    public Button btnFanhui;//返回 按钮
    private int ID;
    public GameObject m_selectRoad;
    /// <summary>
    /// Original local position of the route selector, saved so it can be put back after being
    /// hidden.
    /// </summary>
    private Vector3 m_selectRoadV;
    private bool m_tmode;

    /// <summary>
    /// A hide moves the selector to (9999, 9999, 9999) instead of deactivating it, and a show moves
    /// it back to the position captured in Awake.
    /// </summary>
    private void changeSelectRodeGo(bool hide)
    {
        if (hide)
        {
            m_selectRoad.GetComponent<RectTransform>().localPosition = new Vector3(9999f, 9999f, 9999f);
        }
        else
        {
            m_selectRoad.GetComponent<RectTransform>().localPosition = m_selectRoadV;
        }
    }

    void Awake()
    {
        EventManager.OnTmodeChange.AddEventListener(OnTmodeChange);
        // Must be read before the hide call at the end of Awake, or the parked position would
        // become the one restored later.
        m_selectRoadV = m_selectRoad.GetComponent<RectTransform>().localPosition;

     
       


        // The images list needs at least seven entries; slot 1 receives the map background from
        // the UILogin config and keeps its current sprite if that config is absent.
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "img_denglu_tanchuang1");
        Data.UiManagerDefine uiManager = Common.m_Configs.GetUiManagerByID("UILogin");
        if (uiManager != null)
        {
            huanPi_Yh.images[1].image.sprite = SingletonTemplate<MapBgAtlasManager>.Instance.GetMapBgSprite(uiManager.abname);
        }
        huanPi_Yh.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "img_jinglingwang_logo");
        huanPi_Yh.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "zhanghaomima");
        huanPi_Yh.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "youkedenglu");
        huanPi_Yh.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "12+");
        huanPi_Yh.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "back1");


        // Removing before adding means a second Awake does not register OnIP twice.
        EventManager.OnIP.RemoveListener(OnIP);
        EventManager.OnIP.AddEventListener(OnIP);

    
        // Listeners are cleared before each add so a click runs only the handler set here.
        btnLogin.onClick.RemoveAllListeners();
        btnLogin.onClick.AddListener(OnClickCdkeyPasswordLogin);

        btnZ.onClick.RemoveAllListeners();
        btnZ.onClick.AddListener(() =>
        {
            imgBG.SetActiveEx(false);
        });
        btnY.onClick.RemoveAllListeners();
        btnY.onClick.AddListener(OnClickOneLogin);
        btnFanhui.onClick.RemoveAllListeners();
        btnFanhui.onClick.AddListener(() => {
            imgBG.SetActiveEx(true);
        });
        // The selector begins hidden unless test mode is already on.
        if (!SingletonTemplate<AccountNetManager>.Instance.isLoginTestMode)
        {
            changeSelectRodeGo(true);
        }
    }
    private void OnTmodeChange()
    {
        // Toggles the shared test-mode flag and then shows the selector if the flag is now on,
        // hides it if off.
        SingletonTemplate<AccountNetManager>.Instance.isLoginTestMode = !SingletonTemplate<AccountNetManager>.Instance.isLoginTestMode;
        changeSelectRodeGo(!SingletonTemplate<AccountNetManager>.Instance.isLoginTestMode);
    }
    /// <summary>
    /// cdkey登录
    /// </summary>
    public void OnClickCdkeyPasswordLogin()
    {
        // Length 5 to 12 inclusive passes; an account of 4 or 13 characters shows the tip and
        // stops without sending.
        if (accon.text.Length > 12 || accon.text.Length < 5)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_TIP_ACCOUNT_ID) + LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_ERROR_ID), true);
            return;
        }
        if (password.text.Length > 12 || password.text.Length < 5)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_TIP_PASSWORD_ID) + LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_ERROR_ID), true);
            return;
        }
        // Saved before sending, so the entered credentials remain stored even when the server
        // rejects them.
        LocalStore.SetIntValue(LocalName.LastLoginType, (int)LoginType.CdkeyPasswordLogin);
        Role.account = accon.text;
        Role.password = password.text;
        LocalStore.SetStringValue(LocalName.LastPassword, Role.password);
        LocalStore.SetStringValue(LocalName.LastCdkey, Role.account);
        // false flags account login; guest login passes true.
        SingletonTemplate<AccountNetManager>.Instance.SendAccountLogin(OnResult,false);
        // Writes the id from the latest OnIP event, which stays 0 until one arrives.
        LocalStore.SetIntValue(LocalName.ServerRoad, ID);
    }


    /// <summary>
    /// 登录响应
    /// </summary>
    private void OnResult(bool success, SprotoType.System_LoginAcccount.response response)
    {
        if (success)
        {
            // Result 1 stores the area list and takes the first server of the first area, so that
            // reply must carry at least one of each. Results 3 and 5 show the same message; codes
            // outside 1 to 8 show none.
            if (response.result == 1)
            {
                Singleton<LoginLogic>.Instance.UpdateAreaList(response.areaList);
                Role.gameServerNode = response.areaList[0].serverList[0].gameNode;
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71081));
                SingletonMono<GameUIManager>.Instance.OpenUI<UISelectRoleScreen>();

            }
            else if (response.result == 2)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71088));
            }
            else if (response.result == 3)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71090));
            }
            else if (response.result == 4)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71089));
            }
            else if (response.result == 5)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71090));
            }
            else if (response.result == 6)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71091));
            }
            else if (response.result == 7)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71092));
            }
            else if (response.result == 8)
            {
                UITool.ShowTipMsgBox("your account is locked");
            }

        }
        else
        {
            // A failed request gets one fixed message without reading the reply.
            UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71093));
        }
    }
    /// <summary>
    /// 选择服务器
    /// </summary>
    private void OnIP(int id)
    {
        // Kept until a login click stores it as ServerRoad.
        ID = id;
    }
    /// <summary>
    /// 一键登录按钮点击
    /// </summary>
    public void OnClickOneLogin()
    {
        LocalStore.SetIntValue(LocalName.LastLoginType, (int)LoginType.OneLogin);
        // Guest login uses the device identifier as its account.
        Role.account = UnityEngine.SystemInfo.deviceUniqueIdentifier;
        Role.password = "visitor";
        SingletonTemplate<AccountNetManager>.Instance.SendAccountLogin(OnResult,true);
        LocalStore.SetIntValue(LocalName.ServerRoad, ID);
    }
    private void OnDestroy()
    {
        // Both events are unsubscribed so the shared event manager drops this panel's handlers
        // when it is destroyed.
        EventManager.OnIP.RemoveListener(OnIP);
        EventManager.OnTmodeChange.RemoveListener(OnTmodeChange);
    }

}
