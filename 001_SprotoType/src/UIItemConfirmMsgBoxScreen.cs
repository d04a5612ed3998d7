/*
 * Asks the player to confirm an action on an item. A UICommonItemScreen sub screen draws the item
 * with its configured name, and two buttons carry localized labels. The choice is reported through
 * an optional Action<EResult>: the left button reports Yes, while the right and close buttons both
 * report No. Every button closes the dialog right after invoking the callback, so the callback
 * runs while the screen is still open.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;

public class UIItemConfirmMsgBoxCtrl : UICtrlBase
{
	public UICommonItemCtrl itemCtrl;
	public TextMeshProUGUI txtName;
	public Button leftBtn;
	public Button rightBtn;
	public Button closeBtn;
	public TextMeshProUGUI btnName1;
	public TextMeshProUGUI btnName2;
    public UIImgHuanPi huanPi;
    



}

/// <summary>
/// btnName1Id and btnName2Id are language message ids for the two button labels, looked up in InitScreen.
/// </summary>
public class UIItemConfirmMsgBoxParam : ScreenParameter
{
	public long itemId;
	public int num;
	public Action<EResult> result;
    public long btnName1Id;
    public long btnName2Id;

    /// <summary>
    /// num defaults to 1 and the callback to null; with a null callback the buttons only close the
    /// dialog. The two label ids fall back to default message ids when the caller passes none.
    /// </summary>
    public UIItemConfirmMsgBoxParam(long _itemId, int _num = 1, Action<EResult> _result = null , long btnName1Id = 200000101,long btnName2Id = 20000000009)
    {
		this.itemId = _itemId;
		this.num = _num;
		this.result = _result;
        this.btnName1Id = btnName1Id;
        this.btnName2Id = btnName2Id;
	}
}

public class UIItemConfirmMsgBoxScreen : ScreenBase
{
	private UIItemConfirmMsgBoxCtrl m_Ctrl;
	private UIItemConfirmMsgBoxParam m_Param;

	public UIItemConfirmMsgBoxScreen(ScreenParameter parameter) : base("UIItemConfirmMsgBox", parameter)
	{

	}

	protected override void OnLoadSuccessed ()
	{
		base.OnLoadSuccessed ();
		m_Ctrl = ctrl as UIItemConfirmMsgBoxCtrl;
        OnHuanPi();
    }

    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_lock4");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big2");
    }

    protected override void OnInit()
	{
		base.OnInit();

		// The screen must be opened with a UIItemConfirmMsgBoxParam. With any other type the as
		// cast yields null and InitScreen cannot read it.
		m_Param =  param as UIItemConfirmMsgBoxParam;

		InitEvent();
		InitScreen();
	}

	private void InitEvent()
	{
		m_Ctrl.closeBtn.onClick.AddListener(()=> {
			m_Param.result?.Invoke(EResult.No);
			CloseSelf();
		});
		m_Ctrl.leftBtn.onClick.AddListener(()=> {
			m_Param.result?.Invoke(EResult.Yes);
			CloseSelf();
		});
		m_Ctrl.rightBtn.onClick.AddListener(()=> {
			m_Param.result?.Invoke(EResult.No);
			CloseSelf();
		});
	}

	private void InitScreen()
	{
		// The sub screen shows the item with the num from the parameter.
		CreateSubScreen<UICommonItemScreen> (m_Ctrl.itemCtrl, null).UpdateItemById (m_Param.itemId,m_Param.num);
		// The item must exist in the item config, since its ID is read without a null check. The
		// name is then looked up from DataManager with that ID.
		var item = Common.m_Configs.GetItemByID(m_Param.itemId);

		m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(item.ID);
		m_Ctrl.btnName1.text = LanguageUtil.GetLanguageMsgByID(m_Param.btnName1Id);
		m_Ctrl.btnName2.text = LanguageUtil.GetLanguageMsgByID(m_Param.btnName2Id);
	}

    protected override void OnClose()
    {
        base.OnClose();
    }

} 
