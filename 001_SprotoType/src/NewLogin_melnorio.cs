/*
 * A MonoBehaviour login panel that skins its images in Awake and wires account login, visitor
 * login and panel-switch buttons. It also listens for OnIP and OnTmodeChange. btnZ hides imgBG and
 * btnFanhui shows it again, switching between the two views. A hidden test mode, toggled by each
 * OnTmodeChange event, moves the server-line picker on or off screen. Login handling mirrors
 * NewLoginScreen: credentials go to Role and LocalStore, the current line id is saved, and
 * OnResult maps the result code to a tip or the server panel.
 */
using BestHTTP;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class NewLogin_melnorio : MonoBehaviour
{
	public UIImgHuanPi_melnorio huanPi_Melnorio;
	public Button btnLogin;
	public TMP_InputField accon;
	public TMP_InputField password;
	public Button btnZ;
	public Button btnY;
	public Image imgBG;
	public Button btnFanhui;

	//============
	public GameObject m_selectRoad;
	private int ID;
	/// <summary>
	/// Home position of the picker, captured in Awake and restored when test mode is on.
	/// </summary>
	Vector3 m_selectRoadV;

	bool m_tmode;
	/// <summary>
	/// Hides the picker by moving it to 9999 on each axis rather than deactivating it, so its
	/// GameObject stays active.
	/// </summary>
	void changeSelectRodeGo(bool hide)
    {
		if (hide)
		{
			m_selectRoad.GetComponent<RectTransform>().localPosition = new Vector3(9999,9999,9999);
			return;
		}
		m_selectRoad.GetComponent<RectTransform>().localPosition = m_selectRoadV;
    }
	private void Awake()
	{

		EventManager.OnTmodeChange.AddEventListener(OnTmodeChange);
		// Must be captured before any changeSelectRodeGo(true) call, or the off-screen position
		// would be saved as home.
		m_selectRoadV = m_selectRoad.GetComponent<RectTransform>().localPosition;

		// Expects image slots 0 to 6. Slot 1 keeps its prefab sprite when no UILogin entry exists.
		huanPi_Melnorio.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "img_denglu_tanchuang1");
		Data.UiManagerDefine uiManager = Common.m_Configs.GetUiManagerByID("UILogin");

		if (uiManager != null)
		{
			huanPi_Melnorio.images[1].image.sprite = SingletonTemplate<MapBgAtlasManager>.Instance.GetMapBgSprite(uiManager.abname);
		}

		huanPi_Melnorio.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "img_jinglingwang_logo"); //"logo"
		huanPi_Melnorio.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "zhanghaomima");//账号密码登录表情
		huanPi_Melnorio.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "youkedenglu");//游客登录表情
		huanPi_Melnorio.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "12+");//未成年
		huanPi_Melnorio.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "back1");//返回

		// Removing before adding keeps OnIP from being registered twice if Awake runs again.
		EventManager.OnIP.RemoveListener(OnIP);
		EventManager.OnIP.AddEventListener(OnIP);

		// Each button's listeners are cleared before adding, so only the handlers set here remain.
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
		btnFanhui.onClick.AddListener(() =>
		{
			imgBG.SetActiveEx(true);
		});

		//初始化时没有测试模式

		if(!SingletonTemplate<AccountNetManager>.Instance.isLoginTestMode) changeSelectRodeGo(true);



	}

	private void OnTmodeChange()
    {
		// Flips the shared flag on AccountNetManager and hides the picker when the flag ends up
		// false. Two broadcasts, such as two bursts of ten fast clicks on DTKR_Down, restore the
		// original mode.
		SingletonTemplate<AccountNetManager>.Instance.isLoginTestMode = !SingletonTemplate<AccountNetManager>.Instance.isLoginTestMode;

		changeSelectRodeGo(!SingletonTemplate<AccountNetManager>.Instance.isLoginTestMode);
    }
	
	/// <summary>
	/// Applies the same rule as NewLoginScreen: an account of 5 to 12 characters and a password of
	/// at least 5.
	/// </summary>
	public void OnClickCdkeyPasswordLogin()
	{
		//判断游戏账号
		if (accon.text.Length > 12 || accon.text.Length < 5)
		{
			UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_TIP_ACCOUNT_ID) + LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_ERROR_ID), true);
			return;
		}
		if (accon.text.Length > 12 || password.text.Length < 5)
		{
			UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_TIP_PASSWORD_ID) + LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_ERROR_ID), true);
			return;
		}
		// Stores login type 4 and the credentials before sending. ServerRoad then receives the id
		// from the last OnIP event, or 0 if none arrived.
		LocalStore.SetIntValue(LocalName.LastLoginType, 4, 0L);             //1：一键登录  4：账号密码登录
		Role.account = accon.text;
		Role.password = password.text;
		LocalStore.SetStringValue(LocalName.LastPassword, Role.password, 0L);
		LocalStore.SetStringValue(LocalName.LastCdkey, Role.account, 0L);
		SingletonTemplate<AccountNetManager>.Instance.SendAccountLogin(OnResult, false);
		LocalStore.SetIntValue(LocalName.ServerRoad, ID, 0L);
	}

	/// <summary>
	/// Visitor login uses the device identifier with a fixed password, passes true and saves no
	/// credentials.
	/// </summary>
	public void OnClickOneLogin()
	{
		LocalStore.SetIntValue(LocalName.LastLoginType, 1, 0L);
		Role.account = SystemInfo.deviceUniqueIdentifier;
		Role.password = "visitor";
		SingletonTemplate<AccountNetManager>.Instance.SendAccountLogin(OnResult, true);
		LocalStore.SetIntValue(LocalName.ServerRoad, ID, 0L);
	}

	/// <summary>
	/// Same mapping as NewLoginScreen.OnResult, except code 11 has no branch and shows nothing.
	/// </summary>
	private void OnResult(bool success, SprotoType.System_LoginAcccount.response response)
	{
		if (success)
		{
			if (response.result == 1L)
			{
				//登录成功。保存服列表。展示区服列表
				Singleton<LoginLogic>.Instance.UpdateAreaList(response.areaList);
				//选择服务器列表里的第一个游戏网
				Role.gameServerNode = response.areaList[0].serverList[0].gameNode;

				UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71081L));
				SingletonMono<GameUIManager>.Instance.OpenUI<UISvrPanelScreen>(null, true);
			}
			else if (response.result == 2L)
			{
				UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71088L));
			}
			else if (response.result == 3L)
			{
				UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71090L));
			}

			else if (response.result == 4L)
			{
				UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71089L));
			}
			else if (response.result == 5L)
			{
				UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71090L));
			}
			else if (response.result == 6L)
			{
				UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71091L));
			}
			else if (response.result == 7L)
			{
				UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71092L));
			}
			else if (response.result == 8L)
			{
				UITool.ShowTipMsgBox("your account is locked");
			}

		}
		else
		{
			UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71093L));
		}
	}

	private void OnIP(int id)
	{
		// Only stores the id. No selection marks are cleared here.
		ID = id;

	}

	private void OnDestroy()
	{
		// Removes both listeners registered in Awake.
		EventManager.OnIP.RemoveListener(OnIP);
		EventManager.OnTmodeChange.RemoveListener(OnTmodeChange);

	}
}
