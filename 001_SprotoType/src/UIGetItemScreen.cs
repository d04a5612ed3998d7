/*
 * Shows a single acquired item in a popup, with the icon and localized name taken from the config
 * definition for the id in UIGetItemScreenParam. An animation object and the huanPi sprites are
 * placed on load, and the button is wired to close the screen in OnInit. OnLoadSuccessed must run
 * before OnInit, because InitEvent and InitScreen read m_Ctrl, which is only assigned there.
 */
using UnityEngine;

public class UIGetItemScreenParam : ScreenParameter
{
	public long itemId;

	public UIGetItemScreenParam(long id)
	{
		itemId = id;
	}
}

public class UIGetItemCtrl : UICtrlBase
{
	public Transform trans;

	public UnityEngine.UI.Image imgIcon;

	public TMPro.TextMeshProUGUI txt;

	public UnityEngine.UI.Button btn;

	public UIImgHuanPi huanPi;
}

public class UIGetItemScreen : ScreenBase
{
	private UIGetItemCtrl m_Ctrl;

	private UIGetItemScreenParam m_Param;

	public UIGetItemScreen(ScreenParameter parameter) : base("UIGetItem", parameter)
	{
	}

	protected override void OnLoadSuccessed()
	{
		base.OnLoadSuccessed();
		m_Ctrl = ctrl as UIGetItemCtrl;
		OnHuanPi();
	}

	private void OnHuanPi()
	{
		// The animation prefab is instantiated under trans and reset to the local origin and unit
		// scale, so it sits on that anchor.
		GameObject obj = UnityEngine.Object.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "spr_sunny"), m_Ctrl.trans);
		if ((bool)obj)
		{
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localScale = Vector3.one;
			obj.SetActive(value: true);
		}
		m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_getitem"), "img_huode_daoju");
		m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Param = param as UIGetItemScreenParam;
		InitEvent();
		InitScreen();
	}

	private void InitEvent()
	{
		// The only wired control; pressing it closes the popup.
		RegisterScreenClose(m_Ctrl.btn);
	}

	private void InitScreen()
	{
		Data.ItemDefine itemByID = Common.m_Configs.GetItemByID(m_Param.itemId);
		m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemByID.imageId);
		m_Ctrl.txt.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemByID.ID);
	}

	protected override void OnClose()
	{
		base.OnClose();
		// Releases the bundle that OnHuanPi loaded the first huanPi sprite from.
		SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_getitem"));
	}
}
