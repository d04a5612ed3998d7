/*
 * Drives the account login screen. NewLoginCtrl holds the scene references, and NewLoginScreen
 * reskins them, wires the buttons, fills the server-line list and sends login requests. OnInit
 * relies on m_Ctrl, which OnLoadSuccessed sets, so it must run after OnLoadSuccessed. OnInit
 * registers the button handlers and the OnIP and OnAccountPasswdChange listeners, builds the line
 * list, restores saved credentials and shows the version. The chosen line id arrives through OnIP
 * and is saved with each login attempt. OnResult turns the server's result code into a tip or
 * opens the server panel, and OnClose removes the two listeners.
 */
using System.Collections.Generic;
using Data;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class NewLoginCtrl : UICtrlBase
{
	public TMP_InputField accon;
	public TMP_InputField password;
	public Button btnProtocol;
	public Button btnLogin;
	public Button btnRegister;
	public Button btnModify;

	/// <summary>
	/// Recycling list of server lines. InitScreen sets its cell type, callbacks and count.
	/// </summary>
	public ReuseLayout reuseLayout;

	/// <summary>
	/// Standalone line item that InitScreen uses to show the previously saved line.
	/// </summary>
	public NewLoginLineItemCtrl itemCtrl;

	public Button btn;
	/// <summary>
	/// Image slots that GetAbName and OnHuanPi fill by index from 0 to 14, so the prefab needs at
	/// least 15 entries.
	/// </summary>
	public UIImgHuanPi huanPi;

	public TextMeshProUGUI versionTxt;

	/// <summary>
	/// Optional. Every use is null-checked, and it is shown only in visitor mode.
	/// </summary>
	public Button mBtnOneLogin;
}

public class NewLoginScreen : ScreenBase
{
	private NewLoginCtrl m_Ctrl;
	private NewLoginLineItemScreen newLoginLineItem;

	/// <summary>
	/// Line id from the last OnIP event, written to ServerRoad on each login attempt. It stays 0
	/// until an event arrives.
	/// </summary>
	private int ID;

	public NewLoginScreen(ScreenParameter parameter) : base("NewLogin", parameter)
	{
	}

	/// <summary>
	/// Configured lines kept by InitScreen. Cell index i in reuseLayout maps to netRoads[i].
	/// </summary>
	private List<NetRoadDefine> netRoads = new List<NetRoadDefine>();

	protected override void OnLoadSuccessed()
	{
		base.OnLoadSuccessed();
		// The cast yields null if the loaded ctrl is not a NewLoginCtrl, and every later m_Ctrl
		// access would then throw.
		this.m_Ctrl = (this.ctrl as NewLoginCtrl);
		this.OnHuanPi();

		
		Debug.Log("NewLoginScreen");
		// Hidden by default here. InitEvent turns it back on when visitor login is open.
		var mBtnOneLogin = this.m_Ctrl.mBtnOneLogin;
		if (mBtnOneLogin != null)
		{
			//隐藏快捷登陆
			mBtnOneLogin.SetActiveEx(false);
		}

	}

	//设置版本号
	private void setVersion()
	{
		m_Ctrl.versionTxt.text = "version: " + SingletonMono<GameFrame>.Instance.AppVersion;
	}

	private string GetAbName()
	{
		// If a UILogin entry exists, its abname picks the background sprite for slot 0. When its
		// EAssetsType is positive, the type's string form is appended to the base bundle name. The
		// combined name is then mapped through UIAtlasManager.GetABName.
		UiManagerDefine uiManager = Common.m_Configs.GetUiManagerByID("UILogin");
		string abName = "uispr_newlogin";

		if (uiManager != null)
		{
			m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<MapBgAtlasManager>.Instance.GetMapBgSprite(uiManager.abname);

			if (uiManager.EAssetsType > 0)
			{
				abName += uiManager.EAssetsType.ToString();
			}
		}

		return SingletonTemplate<UIAtlasManager>.Instance.GetABName(abName);
	}

	private void OnHuanPi()
	{
		//换皮表找的
		string ABName = GetAbName();
		Debug.LogError("1111111111111111111111111111111111" + ABName);

		//"logo"
		m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(ABName, "img_jinglingwang_logo");
		//"线路板素材"
		m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(ABName, "img_jinglingwang_xianluban");
		//"想服务器1",
		m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(ABName, "img_denglu_fuwuqi2");
		//"服务器2",
		m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(ABName, "img_denglu_fuwuqi1");
		//"服务器3",
		m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(ABName, "img_denglu_fuwuqi2");
		//"服务器4",
		m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(ABName, "img_denglu_fuwuqi1");
		//"版权声明弹窗",
		m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(ABName, "img_denglu_tanchuang");
		//"输入框",
		m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(ABName, "img_denglu_shurukuang");
		//"验证码dis",
		m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(ABName, "img_denglu_shurukuang");
		//"福娃"
		m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(ABName, "btn_4_2");
		//"小对勾dis",
		m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(ABName, "img_denglu_gougoukuang");
		//"小对勾Image",
		m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(ABName, "img_sy_gou");
		//"服务器弹窗",
		m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(ABName, "img_denglu_tanchuang1");
		//"服务器条",
		m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(ABName, "img_denglu_tanchuang2");

		Debug.LogError("11111111111111111111111111111111112222222222222" + ABName);
	}

	protected override void OnInit()
	{
		base.OnInit();

		// InitEvent and InitScreen both dereference m_Ctrl. OnAccountPasswdChange is called once
		// directly so saved credentials appear without waiting for the event.
		InitEvent();
		EventManager.OnIP.AddEventListener(OnIP);
		EventManager.OnAccountPasswdChange.AddEventListener(OnAccountPasswdChange);
		InitScreen();
		OnAccountPasswdChange();
		//登录版本号
		setVersion();

		Debug.LogError("33333333333333333333333333333333333333333333333");
	}

	private void OnAccountPasswdChange()
	{
		// Fills both fields only when neither stored value equals string.Empty. Otherwise it
		// leaves whatever is already typed.
		if (LocalStore.GetStringValue(LocalName.LastPassword,0L) != string.Empty && LocalStore.GetStringValue(LocalName.LastCdkey,0L) != string.Empty)
		{

				this.m_Ctrl.accon.text = LocalStore.GetStringValue(LocalName.LastCdkey,0L);
				this.m_Ctrl.password.text = LocalStore.GetStringValue(LocalName.LastPassword, 0L);


		}
	}
	private void InitEvent()
	{
		m_Ctrl.btn.onClick.AddListener(delegate
		{
			//点击隐私弹出界面
			SingletonMono<GameUIManager>.Instance.OpenUI<UIUserAgreementScreen>(null, true);
		});

		m_Ctrl.btnLogin.onClick.AddListener(OnClickCdkeyPasswordLogin);
		m_Ctrl.btnRegister.onClick.AddListener(delegate()
		{
			SingletonMono<GameUIManager>.Instance.OpenUI<NewUIRegisterScreen>(null, true);
		});
		m_Ctrl.btnModify.onClick.AddListener(delegate()
		{
			SingletonMono<GameUIManager>.Instance.OpenUI<NewUIModifyScreen>(null, true);
		});

		// In visitor mode the account fields, login, register and modify buttons are hidden, and
		// only one-tap login stays available.
		if (Common.isOpenVisitorLogin())
		{
			m_Ctrl.btnLogin.SetActiveEx(false);
			m_Ctrl.accon.transform.parent.SetActiveEx(false);
			m_Ctrl.password.transform.parent.SetActiveEx(false);
			m_Ctrl.btnRegister.SetActiveEx(false);
			m_Ctrl.btnModify.SetActiveEx(false);

			var mBtnOneLogin = this.m_Ctrl.mBtnOneLogin;
			if (mBtnOneLogin != null)
			{
				mBtnOneLogin.SetActiveEx(true);
			}
			
			// Clearing listeners first keeps repeated InitEvent calls from stacking
			// OnClickOneLogin.
			m_Ctrl.mBtnOneLogin?.onClick.RemoveAllListeners();
			m_Ctrl.mBtnOneLogin?.onClick.AddListener(OnClickOneLogin);
		}
	}

	private void InitScreen()
	{
		// Clears the list first so a rebuild does not duplicate lines. Because istestserver is
		// fixed to false, any line whose nameCn contains "test" is always dropped.
		netRoads.Clear();
		bool istestserver = false;
		Debug.Log("testserver:" + istestserver);
		for (int i = 0; i < Common.m_Configs.NetRoad.Count; i++)
		{
			if (istestserver || !Common.m_Configs.NetRoad[i].nameCn.Contains("test"))
			{
				netRoads.Add(Common.m_Configs.NetRoad[i]);
			}

		}

		m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
		m_Ctrl.reuseLayout.cellScreenBase = typeof(NewLoginLineItemScreen);
		m_Ctrl.reuseLayout.onSelectCell = OnSelectCell;
		// Must equal netRoads.Count, because OnUpdateItem indexes netRoads with the cell index.
		m_Ctrl.reuseLayout.cellCount = netRoads.Count;
		int selectIndex = LocalStore.GetIntValue(LocalName.ServerRoad,0L);
		// A stored ServerRoad of 0 means no saved line, so the first cell is selected through a
		// coroutine. An id missing from config falls back the same way.
		if (selectIndex == 0)
		{
			SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseLayout.SelectCell(0));
			return;
		}
		NetRoadDefine netRoad = Common.m_Configs.GetNetRoadByID(selectIndex);
		if (netRoad == null)
		{
			SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseLayout.SelectCell(0));
			return;
		}
		// Otherwise the saved line goes into the itemCtrl sub-screen. That sub-screen is created
		// once, then reused, filled and clicked as if the user had tapped it.
		if (newLoginLineItem == null)
		{
			newLoginLineItem = this.CreateSubScreen<NewLoginLineItemScreen>(m_Ctrl.itemCtrl, null);
		}
		if (newLoginLineItem != null)
		{
			newLoginLineItem.Init();
			newLoginLineItem.Updata(netRoad);
			newLoginLineItem.OnClick();
			m_Ctrl.itemCtrl.SetActiveEx(true);
		}
	}

	private void OnSelectCell(SubScreenBase subScreen)
	{
		(subScreen as NewLoginLineItemScreen).OnClick();
	}

	/// <summary>
	/// The cell is cast to NewLoginLineItemScreen and filled with the line at the same index.
	/// </summary>
	private void OnUpdateItem(SubScreenBase subScreenBase, int index)
	{
		(subScreenBase as NewLoginLineItemScreen).Updata(netRoads[index]);
	}

	/// <summary>
	/// Accepts accounts of 5 to 12 characters, so a length of 4 or 13 shows the account error tip.
	/// The second check rejects passwords shorter than 5.
	/// </summary>
	public void OnClickCdkeyPasswordLogin()
	{
		//判断游戏账号
		if (m_Ctrl.accon.text.Length > 12 || m_Ctrl.accon.text.Length < 5)
		{
			UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_TIP_ACCOUNT_ID) + LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_ERROR_ID), true);
			return;
		}
		if (m_Ctrl.accon.text.Length > 12 || m_Ctrl.password.text.Length < 5)
		{
			UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_TIP_PASSWORD_ID) + LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_ERROR_ID), true);
			return;
		}
		// Login type and credentials are stored before the request is sent, so they persist
		// whatever the reply. ServerRoad is saved with the current ID afterwards.
		LocalStore.SetIntValue(LocalName.LastLoginType,4, 0L);             //1：一键登录  4：账号密码登录
		Role.account = m_Ctrl.accon.text;
		Role.password = m_Ctrl.password.text;
		LocalStore.SetStringValue(LocalName.LastPassword, Role.password, 0L);
		LocalStore.SetStringValue(LocalName.LastCdkey, Role.account, 0L);
		SingletonTemplate<AccountNetManager>.Instance.SendAccountLogin(OnResult, false);
		LocalStore.SetIntValue(LocalName.ServerRoad,ID, 0L);
	}

	//一键登录
	public void OnClickOneLogin()
	{
		LocalStore.SetIntValue(LocalName.LastLoginType,1, 0L);
		Role.account = SystemInfo.deviceUniqueIdentifier;
		Role.password = "visitor";
		SingletonTemplate<AccountNetManager>.Instance.SendAccountLogin(OnResult, true);
		LocalStore.SetIntValue(LocalName.ServerRoad,ID, 0L);
    }

	/// <summary>
	/// Records the selected line id and clears the selection mark on every list cell and on the
	/// saved-line item.
	/// </summary>
	private void OnIP(int id)
	{
		ID = id;
		foreach (var sub in m_Ctrl.reuseLayout.subScreenList)
		{
			(sub as NewLoginLineItemScreen).SetSelect(false);
		}
		if (newLoginLineItem != null)
		{
			newLoginLineItem.SetSelect(false);
		}
	}

	/// <summary>
	/// Only result 1 proceeds. The area list is stored, the first server of the first area becomes
	/// the game node, and the server panel opens; indexing [0] throws if either list is empty.
	/// Codes 3 and 5 share a tip, code 8 shows fixed English text, and unlisted codes such as 9
	/// show nothing. When success is false, one generic tip appears.
	/// </summary>
	private void OnResult(bool success, System_LoginAcccount.response response)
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
			else if( response.result == 8L )
            {
				UITool.ShowTipMsgBox("your account is locked");
			}
			else if (response.result == 11L)
			{
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(40000000105L));
            }
		}
		else
		{
			UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71093L));
		}
	}

	/*###########  手机登录接口  ############*/

	// 手机登录请求
	public void PhoneLogin()
	{

		// Sends the phone login request, with OnPhoneLoginResult as the reply callback.
		SingletonTemplate<AccountNetManager>.Instance.SendPhoneLogin(OnPhoneLoginResult);
	}

	private void OnPhoneLoginResult(bool success, System_LoginPhone.response response)
	{
	}

	//发送手机登录-验证码
	public void GetPhoneLoginCode()
	{

		// Requests a code only when Role.account is non-empty.
		if (!string.IsNullOrEmpty(Role.account))
		{
			SingletonTemplate<AccountNetManager>.Instance.SendGetPhoneLoginCode(OnGetPhoneLoginCodeResult);
		}
	}

	private void OnGetPhoneLoginCodeResult(bool success, System_GetLoginPhoneCode.response response)
	{
	}

	//获取手机登录-验证码下发状态
	public void GetPhoneStatus()
	{

		// Checks the code's delivery status only when Role.account is non-empty.
		if (!string.IsNullOrEmpty(Role.account))
		{
			SingletonTemplate<AccountNetManager>.Instance.SendGetPhoneLoginCodeStatus(OnGetPhoneStatusResult);
		}
	}

	private void OnGetPhoneStatusResult(bool success, System_GetLoginPhoneCodeStatus.response response)
	{
	}


	protected override void OnClose()
	{
		base.OnClose();
		// Removes the listeners added in OnInit so a closed screen no longer reacts to these
		// events.
		EventManager.OnIP.RemoveListener(OnIP);
		EventManager.OnAccountPasswdChange.RemoveListener(OnAccountPasswdChange);
	}
}
