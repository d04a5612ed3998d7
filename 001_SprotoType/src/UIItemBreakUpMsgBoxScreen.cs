/*
 * Shows a dialog for breaking up a quantity of one item. A UICommonItemScreen sub screen draws the
 * item, and a ValueAddSub stepper picks how many to break. The left button sends the break request
 * to the server before closing; the close and right buttons both close without sending anything.
 * The stepper is held between 1 and the count passed in the parameter.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIItemBreakUpMsgBoxCtrl : UICtrlBase
{
	public UICommonItemCtrl itemCtrl;
	public Button btnClose;
	public Button btnLeft;
	public Button btnRight;
	public ValueAddSub addSub;
	public UIImgHuanPi huanPi;
}

public class UIItemBreakUpMsgBoxScreenParam : ScreenParameter
{
	public long itemId;
	public int num;
	public long itemIndex;

	/// <summary>
	/// Takes the item id, then the slot index, then the count, which is not the order the fields
	/// are declared in. itemIndex is what the server request uses; itemId only drives the item
	/// display.
	/// </summary>
	public UIItemBreakUpMsgBoxScreenParam(long _itemId , long _itemIndex, int _num)
	{

		this.itemId = _itemId;
		this.num = _num;
		this.itemIndex = _itemIndex;

	}
}

public class UIItemBreakUpMsgBoxScreen : ScreenBase
{
	private UIItemBreakUpMsgBoxCtrl m_Ctrl;
	private UIItemBreakUpMsgBoxScreenParam m_Param;

	public UIItemBreakUpMsgBoxScreen(ScreenParameter parameter) : base("UIItemBreakUpMsgBox", parameter)
	{

	}
	protected override void OnLoadSuccessed ()
	{
		base.OnLoadSuccessed ();
		// m_Ctrl is set here and read by OnInit, so this must run first.
		m_Ctrl = ctrl as UIItemBreakUpMsgBoxCtrl;
		OnHuanPi ();
	}

	void OnHuanPi()
	{
		m_Ctrl.huanPi.images [0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_public_big"), "img_bg15");
		m_Ctrl.huanPi.images [1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_public"), "img_bg15-2");
		m_Ctrl.huanPi.images [2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_public"), "btn_3");
		m_Ctrl.huanPi.images [3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_tanchuang"), "img_beibao-wuping");
		m_Ctrl.huanPi.images [4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_tanchuang"), "img_lock4");
		m_Ctrl.huanPi.images [5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_public"), "btn_6_big");
		m_Ctrl.huanPi.images [6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_public"), "btn_6_big2");
		m_Ctrl.huanPi.images [7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_public"), "img_shuru");
		m_Ctrl.huanPi.images [8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_public"), "btn_mutou");
		m_Ctrl.huanPi.images [9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_public"), "cow_minussign");
		m_Ctrl.huanPi.images [10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_public"), "btn_mutou");
		m_Ctrl.huanPi.images [11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_public"), "cow_plus");
	}

	protected override void OnInit()
	{
		base.OnInit();

		m_Param = param as UIItemBreakUpMsgBoxScreenParam;

		InitEvent();
		InitScreen();
    }

    private void InitEvent()
	{
		RegisterScreenClose (m_Ctrl.btnClose);

		RegisterScreenClose (m_Ctrl.btnRight);

		m_Ctrl.btnLeft.onClick.AddListener (OnClickLeftBtn);

		m_Ctrl.addSub.onValueChange.AddListener (OnValueChange);
	}

	private void OnClickLeftBtn()
	{
		// Sends the slot index and the stepper's current count, not the item id. The last argument
		// is always 0 from this screen.
		ClientSendProtocolMsg.SendItemBreak (m_Param.itemIndex ,m_Ctrl.addSub.Num, 0);

		CloseSelf ();
	}

	/// <summary>
	/// Clamps the stepper back into [1, num]. With num 5, a value of 7 is reset to 5 and a value of
	/// 0 is reset to 1. Both checks test the incoming value, not the reset one.
	/// </summary>
	private void OnValueChange(int value)
	{
		if (value < 1)
		{
			m_Ctrl.addSub.Num = 1;
		}

		if (value > m_Param.num)
		{
			m_Ctrl.addSub.Num = m_Param.num;
		}
	}


	private void InitScreen()
	{
		// The sub screen is bound to the prefab's itemCtrl and shows the item with the full count
		// from the parameter, not the stepper's count.
		SubScreenBase itemScreen = CreateSubScreen<UICommonItemScreen> (m_Ctrl.itemCtrl , null);
		(itemScreen as UICommonItemScreen).UpdateItemById(m_Param.itemId,m_Param.num);
     }

} 
