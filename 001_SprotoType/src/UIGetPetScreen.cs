/*
 * Announces a newly obtained pet by showing its name and a level badge. The badge is computed from
 * the pet's monster config and star count. The pet model is rendered into a RawImage via
 * UIRoleAgenter. That render is keyed by this screen's ToString(), the same key used to hide it.
 */
using UnityEngine;

public class UIGetPetCtrl : UICtrlBase
{
	public UnityEngine.UI.RawImage rawImage;

	public TMPro.TextMeshProUGUI txtName;

	public UnityEngine.UI.Button btn;

	public UnityEngine.UI.Image imgLev;

	public UIImgHuanPi huanPi;
}

public class UIGetPetScreenParam : ScreenParameter
{
	public SprotoType.PetInfo petInfo;

	public UIGetPetScreenParam(SprotoType.PetInfo pet)
	{
		petInfo = pet;
	}
}

public class UIGetPetScreen : ScreenBase
{
	private UIGetPetCtrl m_Ctrl;

	private UIGetPetScreenParam m_Param;

	public UIGetPetScreen(ScreenParameter parameter) : base("UIGetPet", parameter)
	{
	}

	/// <summary>
	/// Assigns m_Ctrl, which OnInit and its helpers read, so loading must complete before init.
	/// </summary>
	protected override void OnLoadSuccessed()
	{
		base.OnLoadSuccessed();
		m_Ctrl = ctrl as UIGetPetCtrl;
		OnHuanPi();
	}

	private void OnHuanPi()
	{
		m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_getpet"), "img_huode_chongwu");
		m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_Leavel_SSR");
		m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Param = param as UIGetPetScreenParam;
		InitEvent();
		InitScreen();
	}

	protected override void OnClose()
	{
		base.OnClose();
		// Hides the pet model registered under this screen's key before the atlas bundle is
		// recycled.
		SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(ToString());
		SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_getpet"));
	}

	private void InitEvent()
	{
		RegisterScreenClose(m_Ctrl.btn);
	}

	private void InitScreen()
	{
		m_Ctrl.txtName.text = m_Param.petInfo.name;
		Data.MonsterDefine monsterByID = Common.m_Configs.GetMonsterByID(m_Param.petInfo.petId);
		m_Ctrl.imgLev.sprite = UITool.GetLevelSprite(monsterByID, (int)m_Param.petInfo.petStar);
		// Hides any model already registered under the same key before the new one is shown.
		SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(ToString());
		SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(ToString(), m_Ctrl.rawImage, m_Param.petInfo.imageId, 0L, 1L, 3L, 0L, 0L, m_Param.petInfo.lightEffectId, true, 1.4f, EUnityLayer.NewUiRole, 0L, 0L, null, 0L);
	}
}
