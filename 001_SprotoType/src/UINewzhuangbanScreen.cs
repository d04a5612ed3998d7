/*
 * Builds a character look-preview screen: it fills its control's images with sprites from asset
 * bundles, renders the parameter's role model into a RawImage, and sets up five tabs that show
 * sub-screens. The first three tabs share one lazily created UIPiFuScreen, which is switched by
 * mode. The fourth and fifth tabs each create their own sub-screen once. Two EventManager events
 * drive the preview: a ride selection rebuilds the model with that ride, and an item selection
 * re-dresses the model and plays a one-off patrol tween. The same two listeners are registered in
 * OnInit and removed in OnClose, which also hides the model.
 */
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UINewzhuangbanScreen : ScreenBase
{
	/// <summary>
	/// Typed view of the base ctrl, set in OnLoadSuccessed; every other method reads widgets
	/// through it.
	/// </summary>
	private UINewzhuangbanCtrl m_Ctrl;
	/// <summary>
	/// Typed view of the base param; its role supplies the saved look that the preview starts from
	/// and returns to.
	/// </summary>
	private UINewzhuangbanScreenParameter m_Param;
	/// <summary>
	/// Shared by tabs 1, 2 and 3: created on the first of them and reused with SetMode for the
	/// others.
	/// </summary>
	private UIPiFuScreen fuScreen;
	private UIQiZhengScreen zhengScreen;
	private UIZhengRongScreen zhengRongScreen;
	/// <summary>
	/// Handle to the model shown in m_Ctrl.raw; it is replaced whenever OnSelectShowRide rebuilds
	/// the model.
	/// </summary>
	private UIRoleResult roleResult;

	/// <summary>
	/// False keeps transShou at vector; true moves it to vectorShou. Each click of btnShou flips
	/// it.
	/// </summary>
	private bool btnShou;
	/// <summary>
	/// vector and vectorShou are the two target local positions for transShou, computed once in
	/// InitScreen.
	/// </summary>
	private Vector3 vector, vectorZi, vectorShou;
	/// <summary>
	/// Holds the patrol tween built by RolePatrol; auto-kill is turned off so it is not disposed
	/// when it completes.
	/// </summary>
	private Sequence sequence;

	/// <summary>
	/// Gate for RolePatrol: it is cleared when a patrol starts and set again only by the last leg's
	/// completion, so selections made during a patrol do not stack another sequence.
	/// </summary>
	private bool isCanAnima = true;

	/// <summary>
	/// Registers under the name "UINewzhuangban" with the base screen; all setup is deferred to
	/// OnLoadSuccessed and OnInit.
	/// </summary>
	public UINewzhuangbanScreen(ScreenParameter parameter) : base("UINewzhuangban", parameter)
	{

	}

	protected override void OnLoadSuccessed()
	{
		base.OnLoadSuccessed();
		// Every later method dereferences m_Ctrl, so a ctrl of another type would fail at the
		// first widget access.
		m_Ctrl = ctrl as UINewzhuangbanCtrl;
		OnHuanPi();
	}

	/// <summary>
	/// Assigns sprites by fixed slot index into huanPi.images (slots 0 to 86), so the order of that
	/// list in the control must match these lines. Then it places four copies of one animation
	/// object under up, down, up1 and down1.
	/// </summary>
	private void OnHuanPi()
	{
		// Each line resolves the bundle's name through GetABName, then loads a sprite by name from
		// that bundle. Several slots deliberately reuse the same sprite name.
		m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_03");
		m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_rolehead"), "6");
		m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_02");
		m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_touxiang");
		m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "1");
		m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_16");
		m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "img_renwuditu");
		m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");
		m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big3");
		m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_zhifu");
		m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_zhifu1");
		m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_zhifu2");
		m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "lockDenar");
		m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_131");
		m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_01");
		m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_quanbu");
		m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_shengming");
		m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuru");
		m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_gongji");
		m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuru");
		m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_fangyu");
		m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuru");
		m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_mingjie");
		m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuru");
		m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_02");
		m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_quanbu2");
		m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_quanbu");
		m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_quanbu2");
		m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_quanbu");
		m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_txxuanze");
		m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_xi1");
		m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_xi2");
		m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_qiquan");
		m_Ctrl.huanPi.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_qiquan2");
		m_Ctrl.huanPi.images[34].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_xuanzhong3");
		m_Ctrl.huanPi.images[35].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_xuanzhong");
		m_Ctrl.huanPi.images[36].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_xuanzhong3");
		m_Ctrl.huanPi.images[37].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_xuanzhong");
		m_Ctrl.huanPi.images[38].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_xuanzhong3");
		m_Ctrl.huanPi.images[39].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_xuanzhong");
		m_Ctrl.huanPi.images[40].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_xuanzhong3");
		m_Ctrl.huanPi.images[41].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_xuanzhong");
		m_Ctrl.huanPi.images[42].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_shouqi");
		m_Ctrl.huanPi.images[43].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_01");
		m_Ctrl.huanPi.images[44].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_02");
		m_Ctrl.huanPi.images[45].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_xuanzhong4");
		m_Ctrl.huanPi.images[46].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_xuanzhong2");
		m_Ctrl.huanPi.images[47].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_di");
		m_Ctrl.huanPi.images[48].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_caidai-green");
		m_Ctrl.huanPi.images[49].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "img_jiacheng");
		m_Ctrl.huanPi.images[50].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_xuanzhong3");
		m_Ctrl.huanPi.images[51].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_xuanzhong");
		m_Ctrl.huanPi.images[52].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_xiamian");
		m_Ctrl.huanPi.images[53].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_ui_huishe");
		m_Ctrl.huanPi.images[54].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_85");
		m_Ctrl.huanPi.images[55].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_ui_jiacheng");
		m_Ctrl.huanPi.images[56].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_85");
		m_Ctrl.huanPi.images[57].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_ui_huishe");
		m_Ctrl.huanPi.images[58].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_85");
		m_Ctrl.huanPi.images[59].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_ui_shiyong");
		m_Ctrl.huanPi.images[60].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_85");
		m_Ctrl.huanPi.images[61].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_shouqi");
		m_Ctrl.huanPi.images[62].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_ui_diban");
		m_Ctrl.huanPi.images[63].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_ui_biaoti");
		m_Ctrl.huanPi.images[64].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_12");
		m_Ctrl.huanPi.images[65].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_bg_daxuan");
		m_Ctrl.huanPi.images[66].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_daxuan2");
		m_Ctrl.huanPi.images[67].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_daxuan1");
		m_Ctrl.huanPi.images[68].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_icon_1");
		m_Ctrl.huanPi.images[69].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_icon_1_1");
		m_Ctrl.huanPi.images[70].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_daxuan2");
		m_Ctrl.huanPi.images[71].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_daxuan1");
		m_Ctrl.huanPi.images[72].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_icon_2");
		m_Ctrl.huanPi.images[73].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_icon_2_1");
		m_Ctrl.huanPi.images[74].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_daxuan2");
		m_Ctrl.huanPi.images[75].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_daxuan1");
		m_Ctrl.huanPi.images[76].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_icon_3");
		m_Ctrl.huanPi.images[77].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_icon_3_1");
		m_Ctrl.huanPi.images[78].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_daxuan2");
		m_Ctrl.huanPi.images[79].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_daxuan1");
		m_Ctrl.huanPi.images[80].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_icon_4");
		m_Ctrl.huanPi.images[81].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_icon_4_1");
		m_Ctrl.huanPi.images[82].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_daxuan2");
		m_Ctrl.huanPi.images[83].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_daxuan1");
		m_Ctrl.huanPi.images[84].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_icon_5");
		m_Ctrl.huanPi.images[85].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_icon_5_1");
		m_Ctrl.huanPi.images[86].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"), "zb_btn_shouqi");
		// The copies under up and up1 get a y scale of -1, which mirrors them vertically against
		// the copies under down and down1.
		var go = UnityEngine.Object.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.up);
		// The Unity object bool check skips placement when the instantiated object is missing or
		// destroyed.
		if (go)
		{
			// Zeroing the local position centres the copy on its anchor, because Instantiate with
			// a parent keeps the prefab's own offset.
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = new Vector3(1, -1, 1);
		}
		var go1 = UnityEngine.Object.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.down);
		if (go1)
		{
			go1.transform.localPosition = Vector3.zero;
			go1.transform.localScale = Vector3.one;
		}
		var go2 = UnityEngine.Object.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.up1);
		if (go2)
		{
			go2.transform.localPosition = Vector3.zero;
			go2.transform.localScale = new Vector3(1, -1, 1);
		}
		var go3 = UnityEngine.Object.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.down1);
		if (go3)
		{
			go3.transform.localPosition = Vector3.zero;
			go3.transform.localScale = Vector3.one;
		}
	}

	protected override void OnInit()
	{
		base.OnInit();
		// m_Param must be a UINewzhuangbanScreenParameter with a role, because InitScreen and
		// every handler read m_Param.role.roleAttr.
		m_Param = param as UINewzhuangbanScreenParameter;
		// The listeners have to exist before tabPif is switched on below, otherwise turning the
		// toggle on would not reach SetMode.
		InitEvent();
		InitScreen();

		// btnShou is still false here, so the panel tweens to the expanded position vector that
		// InitScreen just computed.
		SetShou();

		// Turning the first tab on raises its onValueChanged, which runs SetMode(1) and creates
		// the first sub-screen.
		m_Ctrl.tabPif.isOn = true;
	}

	private void InitEvent()
	{
		// Lets the base screen close this screen from btnClose; OnClose then runs the cleanup.
		RegisterScreenClose(m_Ctrl.btnClose);
		// Both handlers are removed in OnClose, so they only run while this screen is open.
		EventManager.OnNewSelectShowRide.AddEventListener(OnSelectShowRide);
		EventManager.OnSelectRolePiFu.AddEventListener(OnSelectRolePiFu);

		// Each tab reacts only to being switched on (v is true). Switching the previous tab off
		// raises false and is ignored, so each tab change calls SetMode exactly once.
		m_Ctrl.tabPif.onValueChanged.AddListener((v) =>
		{
			if (v)
			{
				SetMode(1);
			}
		});
		m_Ctrl.tabGuanH.onValueChanged.AddListener((v) =>
		{
			if (v)
			{
				SetMode(2);
			}
		});
		m_Ctrl.tabChengH.onValueChanged.AddListener((v) =>
		{
			if (v)
			{
				SetMode(3);
			}
		});
		m_Ctrl.tabQiQ.onValueChanged.AddListener((v) =>
		{
			if (v)
			{
				SetMode(4);
			}
		});
		m_Ctrl.tabZhengR.onValueChanged.AddListener((v) =>
		{
			if (v)
			{
				SetMode(5);
			}
		});
		// Flips the stored state and tweens toward the matching position. A click during a running
		// move starts a new 1-second move from wherever the panel currently is.
		m_Ctrl.btnShou.onClick.AddListener(() =>
		{
			btnShou = !btnShou;
			SetShou();
		});
	}

	private void InitScreen()
	{
		// Captures the layout's starting positions before any tween moves transShou.
		vector = m_Ctrl.transShou.localPosition;
		vectorZi = m_Ctrl.transZi.localPosition;
		// The default collapsed target keeps the current y and uses the fixed x of -728.
		vectorShou = new Vector3(-728, vector.y, 0);

		var sa = Screen.safeArea;
		// When the safe area has a left inset, the expanded x shifts right by half of that inset,
		// and the collapsed target becomes the expanded x minus transZi's width. Example: starting
		// x -100, inset 88 and width 600 give vector.x -56 and vectorShou.x -656.
		if (sa.x > 0)
		{
			vector = new Vector3(vector.x + sa.x / 2, vector.y, vector.z);
			vectorShou = new Vector3(vector.x - m_Ctrl.transZi.rectTransform().sizeDelta.x, vector.y, vector.z);
		}
		else
		{
			// Without a left inset the expanded x simply moves 60 units right, and vectorShou
			// keeps x -728.
			vector = new Vector3(vector.x + 60, vector.y, vector.z);
		}

		// Shows the model under the key m_Ctrl.name with the parameter role's image, ride, arua,
		// tile and light effect. The same key is used later to hide it.
		roleResult = SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(m_Ctrl.name, m_Ctrl.raw, m_Param.role.roleAttr.rawImageId, m_Param.role.roleAttr.ridePetImage, 1, 3, m_Param.role.roleAttr.useAruaId, m_Param.role.roleAttr.useTileId, m_Param.role.roleAttr.lightEffectId);
		// The RawImage's world position is turned into a viewport point by the UI camera, then
		// back into a world point by UIRoleCamera, so the model lines up with where the RawImage
		// appears on screen. Because rectWorldPoint is a Vector2, the viewport z is dropped and
		// the model's world z becomes 0.
		Vector2 rectWorldPoint = SingletonMono<GameUIManager>.Instance.uiCamera.GetComponent<Camera>().WorldToViewportPoint(m_Ctrl.raw.transform.position);
		rectWorldPoint = SingletonMono<CameraMgr>.Instance.UIRoleCamera.ViewportToWorldPoint(rectWorldPoint);
		roleResult.m_UIRole.transform.position = rectWorldPoint;
	}

	/// <summary>
	/// Runs a 1-second DOTween local move of transShou to vectorShou or vector, depending on
	/// btnShou.
	/// </summary>
	private void SetShou()
	{
		if (btnShou)
		{
			m_Ctrl.transShou.transform.DOLocalMove(vectorShou, 1f);
		}
		else
		{
			m_Ctrl.transShou.transform.DOLocalMove(vector, 1f);
		}
	}

	/// <summary>
	/// Modes 1 to 3 share fuScreen. The first of them creates it with its own mode number, and
	/// later selections only call SetMode on it. Modes 4 and 5 create their sub-screens once and do
	/// nothing further when reselected.
	/// </summary>
	private void SetMode(int mode)
	{
		switch (mode)
		{
			case 1:
				if (fuScreen == null)
				{
					fuScreen = CreateSubScreen<UIPiFuScreen>(m_Ctrl.piFuCtrl, new UIPiFuScreenParameter(mode, m_Param.role));
				}
				else
				{
					fuScreen.SetMode(mode);
				}
				break;
			case 2:
				if (fuScreen == null)
				{
					fuScreen = CreateSubScreen<UIPiFuScreen>(m_Ctrl.piFuCtrl, new UIPiFuScreenParameter(mode, m_Param.role));
				}
				else
				{
					fuScreen.SetMode(mode);
				}
				break;
			case 3:
				if (fuScreen == null)
				{
					fuScreen = CreateSubScreen<UIPiFuScreen>(m_Ctrl.piFuCtrl, new UIPiFuScreenParameter(mode, m_Param.role));
				}
				else
				{
					fuScreen.SetMode(mode);
				}
				break;
			case 4:
				if (zhengScreen == null)
				{
					zhengScreen = CreateSubScreen<UIQiZhengScreen>(m_Ctrl.zhengCtrl, new UIQiZhengScreenParameter(m_Param.role));
				}
				break;
			case 5:
				if (zhengRongScreen == null)
				{
					zhengRongScreen = CreateSubScreen<UIZhengRongScreen>(m_Ctrl.rongCtrl, new UIZhengRongScreenParameter(m_Param.role));
				}
				break;
		}

		// Visibility is set after the switch for any value. A mode outside 1 to 5 hides all three
		// containers and leaves the model visible.
		m_Ctrl.piFuCtrl.SetActiveEx(mode == 1 || mode == 2 || mode == 3);
		m_Ctrl.zhengCtrl.SetActiveEx(mode == 4);
		m_Ctrl.rongCtrl.SetActiveEx(mode == 5);
		// The model is hidden only while mode 5's container is shown. The null check covers a call
		// made before InitScreen has created the model.
		if (roleResult != null)
			roleResult.m_UIRole.SetActiveEx(mode != 5);
	}

    /// <summary>
    /// Rebuilds the model rather than changing it in place. The old model is hidden under the same
    /// key, and a new one is shown with rideDefine.ID as its ride while the other parts keep the
    /// parameter role's values. The new model then goes through the same camera conversion as in
    /// InitScreen.
    /// </summary>
    private void OnSelectShowRide(Data.RideDefine rideDefine)
    {
		SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);
		roleResult = SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(m_Ctrl.name, m_Ctrl.raw, m_Param.role.roleAttr.rawImageId, rideDefine.ID, 1, 3, m_Param.role.roleAttr.useAruaId, m_Param.role.roleAttr.useTileId, m_Param.role.roleAttr.lightEffectId);
		Vector2 rectWorldPoint = SingletonMono<GameUIManager>.Instance.uiCamera.GetComponent<Camera>().WorldToViewportPoint(m_Ctrl.raw.transform.position);
		rectWorldPoint = SingletonMono<CameraMgr>.Instance.UIRoleCamera.ViewportToWorldPoint(rectWorldPoint);
		// roleResult now points at the rebuilt model, so later previews and patrols act on it.
		roleResult.m_UIRole.transform.position = rectWorldPoint;
	}

	/// <summary>
	/// The look is applied first, so the patrol that follows shows the selected item.
	/// </summary>
	private void OnSelectRolePiFu(UIPiFuItemScreen itemScreen)
	{
		ShowSelectItem(itemScreen.mode, itemScreen.id);
		RolePatrol();
	}

	/// <summary>
	/// Moves the model around a loop that starts and ends at its current position. Relative to that
	/// start: x-2 (2 s), y+0.7 (2 s), x+2.3 (4 s), y-1.3 (4 s), x-2.4 (4 s), back to the start y (2
	/// s), back to the start x (2 s), which is 20 s in all. Each leg's completion sets a facing
	/// direction and an action and pushes them to the model.
	/// </summary>
	private void RolePatrol()
	{
		// A request made while a patrol is running is dropped, not queued.
		if (!isCanAnima)
		{
			return;
		}

		// All seven targets are absolute values computed from this one snapshot, so the loop
		// closes exactly on the start point even though each leg begins where the one before
		// ended.
		var rolePosition = roleResult.m_UIRole.transform.position;
		sequence = DOTween.Sequence();
		// With auto-kill off, the finished sequence stays alive and is still held in the field
		// after it completes.
		sequence.SetAutoKill(false);
		// Linear easing gives every leg a constant speed. Each leg's OnComplete fires as the
		// sequence passes that leg.
		var tweenr1 = roleResult.m_UIRole.transform.DOMoveX(rolePosition.x - 2, 2).SetEase(Ease.Linear)
			.OnComplete(() =>
			{
				roleResult.m_Role.roleAttr.dir = (int)DirEnum.LEFT_UP;
				roleResult.m_Role.roleAttr.action = (int)ActionEnum.STAND;

				roleResult.m_UIRole.ChangeDir();
				roleResult.m_UIRole.ChangeAction();
			});

		var tweenr2 = roleResult.m_UIRole.transform.DOMoveY(rolePosition.y + 0.7f, 2).SetEase(Ease.Linear)
			.OnComplete(() =>
			{
				roleResult.m_Role.roleAttr.dir = (int)DirEnum.LEFT_DOWN;
				roleResult.m_Role.roleAttr.action = (int)ActionEnum.STAND;

				roleResult.m_UIRole.ChangeDir();
				roleResult.m_UIRole.ChangeAction();
			});

		var tweenr3 = roleResult.m_UIRole.transform.DOMoveX(rolePosition.x + 2.3f, 4).SetEase(Ease.Linear)
			.OnComplete(() =>
			{
				roleResult.m_Role.roleAttr.dir = (int)DirEnum.RIGHT_DOWN;
				roleResult.m_Role.roleAttr.action = (int)ActionEnum.STAND;

				roleResult.m_UIRole.ChangeDir();
				roleResult.m_UIRole.ChangeAction();
			});

		var tweenr4 = roleResult.m_UIRole.transform.DOMoveY(rolePosition.y - 1.3f, 4).SetEase(Ease.Linear)
			.OnComplete(() =>
			{
				roleResult.m_Role.roleAttr.dir = (int)DirEnum.RIGHT_UP;
				roleResult.m_Role.roleAttr.action = (int)ActionEnum.STAND;

				roleResult.m_UIRole.ChangeDir();
				roleResult.m_UIRole.ChangeAction();
			});

		var tweenr5 = roleResult.m_UIRole.transform.DOMoveX(rolePosition.x - 2.4f, 4).SetEase(Ease.Linear)
			.OnComplete(() =>
			{
				roleResult.m_Role.roleAttr.dir = (int)DirEnum.LEFT_UP;
				roleResult.m_Role.roleAttr.action = (int)ActionEnum.STAND;

				roleResult.m_UIRole.ChangeDir();
				roleResult.m_UIRole.ChangeAction();
			});

		var tweenr6 = roleResult.m_UIRole.transform.DOMoveY(rolePosition.y, 2).SetEase(Ease.Linear)
			.OnComplete(() =>
			{
				roleResult.m_Role.roleAttr.dir = (int)DirEnum.LEFT_DOWN;
				roleResult.m_Role.roleAttr.action = (int)ActionEnum.STAND;

				roleResult.m_UIRole.ChangeDir();
				roleResult.m_UIRole.ChangeAction();
			});

		// The last leg is the only one that sets WALK and reopens the gate, so a new patrol can
		// start only after the full 20 s.
		var tweenr7 = roleResult.m_UIRole.transform.DOMoveX(rolePosition.x, 2).SetEase(Ease.Linear)
			.OnComplete(() =>
			{
				roleResult.m_Role.roleAttr.dir = (int)DirEnum.RIGHT_DOWN;
				roleResult.m_Role.roleAttr.action = (int)ActionEnum.WALK;

				roleResult.m_UIRole.ChangeDir();
				roleResult.m_UIRole.ChangeAction();
				isCanAnima = true;
			});

		// OnPlay sets the opening direction and STAND before the first leg moves.
		sequence.Append(tweenr1).Append(tweenr2).Append(tweenr3).Append(tweenr4).Append(tweenr5).Append(tweenr6).Append(tweenr7).OnPlay(() =>
		{
			roleResult.m_Role.roleAttr.dir = (int)DirEnum.RIGHT_UP;
			roleResult.m_Role.roleAttr.action = (int)ActionEnum.STAND;

			roleResult.m_UIRole.ChangeDir();
			roleResult.m_UIRole.ChangeAction();
		});
		sequence.Play();
		// The gate closes right after Play. Because Play does not finish the sequence at once, the
		// final callback reopens the gate later, not before this line.
		isCanAnima = false;
	}

	/// <summary>
	/// Restores five parts of the displayed model's roleAttr from the parameter role, then
	/// overrides one of them by showMode, so previewing a second item replaces the first instead of
	/// adding to it. Example: showMode 3 with id 12 leaves the saved image, ride, arua and trail,
	/// and sets only useTileId to 12.
	/// </summary>
	private void ShowSelectItem(int showMode, long id)
	{
		RoleAttr role = roleResult.m_Role.roleAttr;
		// The image comes from rawImageId, the same source that InitScreen used to build the
		// model.
		role.imageId = m_Param.role.roleAttr.rawImageId;
		role.ridePetImage = m_Param.role.roleAttr.ridePetImage;
		role.useAruaId = m_Param.role.roleAttr.useAruaId;
		role.useTileId = m_Param.role.roleAttr.useTileId;
		role.useTrailId = m_Param.role.roleAttr.useTrailId;

		switch (showMode)
		{
			case 1:
				// An id with no skin entry leaves the look exactly as restored above.
				var skinDefine = Common.m_Configs.GetSkinByID(id);
				if (skinDefine != null)
				{
					// A ride skin replaces only the ride and keeps the base image. A non-ride skin
					// clears the ride to 0 and uses the id as the base image.
					if (skinDefine.isRideImage)
					{
						role.ridePetImage = id;
					}
					else
					{
						role.ridePetImage = 0;
						role.imageId = id;
					}
				}
				break;
			case 2:
				role.useAruaId = id;
				break;
			case 3:
				role.useTileId = id;
				break;
			case 4:
				role.useTrailId = id;
				break;
		}

		// All four refreshes run whatever showMode was, so every part that was restored above is
		// redrawn along with the changed one.
		roleResult.m_UIRole.ChangeImage();
		roleResult.m_UIRole.ChangeArua("UIRole", false, EUnityLayer.UIRole);
		roleResult.m_UIRole.ChangeTrail();
		roleResult.m_UIRole.ChangeTile();
	}

	protected override void OnClose()
	{
		// Cleanup releases the bundle that most sprites in OnHuanPi came from. The uispr_public,
		// uispr_rolehead and uispr_animation bundles are not recycled here.
		base.OnClose();
		SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newzhuangban"));
		// Removes the same two handlers that InitEvent registered, so neither runs against this
		// closed screen.
		EventManager.OnNewSelectShowRide.RemoveListener(OnSelectShowRide);
		EventManager.OnSelectRolePiFu.RemoveListener(OnSelectRolePiFu);

		// Hides the preview model by the same key used to show it, then broadcasts OnShowRole.
		SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);
		EventManager.OnShowRole.BroadcastMessage();
	}
}
