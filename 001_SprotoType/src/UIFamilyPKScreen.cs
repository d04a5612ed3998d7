/*
 * Shows the newManorFightInfo list with a registration control, and refreshes it from the server
 * when the screen opens and after each NewManorFightReg reply. OnLoadSuccessed skins the widgets,
 * registers the handlers and empties the layout, and only then sends the request, so the reply
 * always finds its handler. OnGetNewManorFightInfo is the one place that sets m_List, the cell
 * count and the button/image state. OnClose removes both Sproto handlers.
 */
using Data;
using SprotoType;
using System.Collections.Generic;

public class UIFamilyPKScreen : ScreenBase
{

	private UIFamilyPKCtrl m_Ctrl;
	private List<newManorFightInfo> m_List;

	public UIFamilyPKScreen(ScreenParameter parameter) : base(UIConst.UIFamilyPK, parameter)
	{
	}

	protected override void OnLoadSuccessed()
	{
		base.OnLoadSuccessed();
		this.m_Ctrl = (this.ctrl as UIFamilyPKCtrl);

		OnHuanPi();
		InitEvent();
		InitScreen();
		ClientSendProtocolMsg.SendGetNewManorFightInfo();

	}
	void OnHuanPi()
	{
		// Slots 0–4 of huanPi.images are filled by position, so the sprite order must match the
		// prefab's image list.
		m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_familypk"), "ij");
		m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
		m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");
		m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big3");
		m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_familypk"), "di");

	}
	private void InitEvent()
	{
		RegisterScreenClose(this.m_Ctrl.btnClose);
		EventManager.RegSprotoEvent<NewGuild_NewManorFightReg.response>(OnNewManorFightReg);
		EventManager.RegSprotoEvent<NewGuild_GetNewManorFightInfo.response>(OnGetNewManorFightInfo);
		this.m_Ctrl.btnBaoMing.onClick.AddListener(
			() =>
			{
				// Only sends the request; the visible state changes when the reply arrives and a
				// fresh info request follows.
				ClientSendProtocolMsg.SendNewManorFightReg();
				
				
			});
		
	}
	private void InitScreen()
	{
		m_Ctrl.reuseLayout.cellScreenBase = typeof(UIFamilyPKItemScreen);
		m_Ctrl.reuseLayout.onUpdateCell = OnUpdate;
		// Starts with zero cells; m_List stays unset until the first info reply sets the count.
		m_Ctrl.reuseLayout.cellCount = 0;

	}

	private void OnUpdate(SubScreenBase subScreen, int index)
	{
		(subScreen as UIFamilyPKItemScreen).Updata(m_List[index]);
	}

	private void OnNewManorFightReg(NewGuild_NewManorFightReg.response response)
	{
		
		ClientSendProtocolMsg.SendGetNewManorFightInfo();
	}

	private void OnGetNewManorFightInfo(NewGuild_GetNewManorFightInfo.response response)
	{
		

		// Exactly one of the two is shown: isReg true hides the button and shows imgYiBaom.
		this.m_Ctrl.btnBaoMing.SetActiveEx(!response.isReg);
		this.m_Ctrl.imgYiBaom.SetActiveEx(response.isReg);

		m_List = response.list;
		// A null list is replaced, so the count below becomes 0 rather than an exception.
		if (m_List==null)
		{
			m_List = new List<newManorFightInfo>();
		}
		// For example, three entries give cellCount 3, and cells 0–2 map to m_List[0..2].
		this.m_Ctrl.reuseLayout.cellCount = m_List.Count;
		this.m_Ctrl.reuseLayout.Rebuild(true);


	}
	protected override void OnClose()
	{
		base.OnClose();
		EventManager.UnRegSprotoEvent<NewGuild_NewManorFightReg.response>(OnNewManorFightReg);
		EventManager.UnRegSprotoEvent<NewGuild_GetNewManorFightInfo.response>(OnGetNewManorFightInfo);
	}

}
