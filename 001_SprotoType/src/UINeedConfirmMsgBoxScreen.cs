/*
 * Shows a dialog telling the player how many of an item an action needs and how many a given role
 * owns. The owned count is drawn green when it covers the need and red when it does not. Ok calls
 * the caller's action with true and Buy calls it with false; neither closes the dialog, which only
 * the close button does. While open, the screen listens to EventManager.OnItemInfo and redraws the
 * count when the tracked role's items change.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;

public class UINeedConfirmMsgBoxCtrl : UICtrlBase
{
	public TextMeshProUGUI txtInfo;
	public UICommonItemCtrl itemCtrl;
	public TextMeshProUGUI txtNum;
	public Button btnOk;
	public Button btnBuy;
	public Button btnClose;
	public UIImgHuanPi huanPi;
}

public class UINeedConfirmMsgBoxScreenParameter : ScreenParameter
{
	public long Id;
	public long needNum;
	public string str;
	public Action<bool> action;
	public long rid;
	public long ZhuaBuID;


	/// <summary>
	/// str is shown as the info text, and rid names the role whose item count is checked. ZhuaBuID
	/// is compared with the item's config ID to decide whether the Buy button is visible.
	/// </summary>
	public UINeedConfirmMsgBoxScreenParameter(long id, long _needNum,string str ,Action<bool> _action, long _rid ,long ZhuaBuID= 70653)
	{
		this.Id = id;
		this.needNum = _needNum;
		this.str = str;
		action = _action;
		this.rid = _rid;
		this.ZhuaBuID = ZhuaBuID;
	}
}

public class UINeedConfirmMsgBoxScreen : ScreenBase
{
	private UINeedConfirmMsgBoxCtrl m_Ctrl;
	private UINeedConfirmMsgBoxScreenParameter m_Param;
	private ItemLogic m_ItemLogic = Singleton<ItemLogic>.Instance;
	private RoleLogic m_RoleLogic = Singleton<RoleLogic>.Instance;

	public UINeedConfirmMsgBoxScreen(ScreenParameter parameter) : base("UINeedConfirmMsgBox", parameter)
	{

	}
	protected override void OnLoadSuccessed ()
	{
		base.OnLoadSuccessed ();
		m_Ctrl = ctrl as UINeedConfirmMsgBoxCtrl;
		OnHUanPi ();
	}

	void OnHUanPi()
	{
		m_Ctrl.huanPi.images [0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_public_big"), "img_bg15");
		m_Ctrl.huanPi.images [1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_public"), "img_bg15-2");
		m_Ctrl.huanPi.images [2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_public"), "btn_3");
		m_Ctrl.huanPi.images [3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_tanchuang"), "img_beibao-wuping");
		m_Ctrl.huanPi.images [4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_tanchuang"), "img_lock4");
		m_Ctrl.huanPi.images [5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_public"), "btn_6_big");
		m_Ctrl.huanPi.images [6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_public"), "btn_6_big1");
	}

	protected override void OnInit()
	{
		base.OnInit();

		m_Param = param as UINeedConfirmMsgBoxScreenParameter;

		InitEvent();
		InitScreen();
	}

	private void InitEvent()
	{
		EventManager.OnItemInfo.AddEventListener (OnItemChangeInfo);
		RegisterScreenClose (m_Ctrl.btnClose);
		m_Ctrl.btnOk.onClick.AddListener(()=> {
			m_Param.action?.Invoke(true);
		});
		m_Ctrl.btnBuy.onClick.AddListener(()=> {
			m_Param.action?.Invoke(false);
		});
	}

	private void InitScreen()
	{
		m_Ctrl.txtInfo.text = m_Param.str;

		var Item = Common.m_Configs.GetItemByID(m_Param.Id);
		m_Ctrl.btnBuy.SetActiveEx (Item.ID == m_Param.ZhuaBuID);

		var ownedCount = m_ItemLogic.GetItemCount (m_Param.Id, m_Param.rid);

		// Builds TextMeshPro rich text: owning 3 of a needed 5 gives "<color=#ff0000>3</color>/5".
		// Owning 5 or more turns the count green.
		m_Ctrl.txtNum.text = string.Format("{0}{1}</color>/{2}",ownedCount >= m_Param.needNum? "<color=#36ff00>" : "<color=#ff0000>",ownedCount,m_Param.needNum);

		// needNum is cast to int for the item display, so the sub screen shows the needed count,
		// not the owned one.
		CreateSubScreen<UICommonItemScreen> (m_Ctrl.itemCtrl, null).UpdateItemById (m_Param.Id, (int)m_Param.needNum);
	}

	private void OnItemChangeInfo(long rid)
	{ 
		// Ignores events for other roles, and any event when rid is 0 or less, so a dialog opened
		// without a role never refreshes.
		if(m_Param.rid > 0 &&  m_Param.rid == rid)
		{
			var ownedCount = m_ItemLogic.GetItemCount (m_Param.Id, m_Param.rid);
			m_Ctrl.txtNum.text = string.Format("{0}{1}</color>/{2}",ownedCount >= m_Param.needNum ? "<color=#36ff00>" : "<color=#ff0000>",ownedCount,m_Param.needNum);
		}
	}

	protected override void OnClose()
	{
		base.OnClose();
		// Pairs with the AddEventListener call in InitEvent.
		EventManager.OnItemInfo.RemoveListener (OnItemChangeInfo);
	}

} 
