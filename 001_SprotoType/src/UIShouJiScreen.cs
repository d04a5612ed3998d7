/*
 * Sets up a screen that replaces the sprites on a fixed set of images in OnLoadSuccessed and then
 * lets three toggles switch between three child panels. OnLoadSuccessed keeps a typed reference to
 * the controller and fills the images. OnInit then wires the close button and the toggle
 * listeners, and turns the first toggle on. Each toggle that becomes on calls SetMode with its own
 * number, which shows the matching panel and hides the other two. The three sub-screens are built
 * together on the first SetMode call and kept in fields, so later calls only change visibility.
 * Every step after the cast reads m_Ctrl, so all of them depend on OnLoadSuccessed having run
 * first.
 */
using UnityEngine;

/// <summary>
/// Derives from ScreenBase and overrides three of its hooks: OnLoadSuccessed, OnInit and OnClose.
/// The three sub-screen fields are the only state this class adds beyond the controller reference.
/// </summary>
public class UIShouJiScreen : ScreenBase
{
	/// <summary>
	/// Typed view of the base class's ctrl, assigned once in OnLoadSuccessed through an as-cast. It
	/// is null before that call, and it stays null if ctrl is not a UIShouJiCtrl. In either case
	/// the first member access through it throws a NullReferenceException.
	/// </summary>
	private UIShouJiCtrl m_Ctrl;
	/// <summary>
	/// Null until the first SetMode call creates it on JiTijiaoCtrl. Nothing in this class sets it
	/// back to null, so it is created at most once per instance of this screen.
	/// </summary>
	private UIShouJiTijiaoScreen shouJiTijiaoScreen;
	/// <summary>
	/// Same lifetime as the field above, but built on JiPetCtrl. It is created in that same first
	/// SetMode call even when mode is not 2.
	/// </summary>
	private UIShouJiPetScreen shouJiPetScreen;
	/// <summary>
	/// Same lifetime again, built on ShouJiMyCtrl. Like the other two, it exists after any first
	/// SetMode call, whatever mode was passed.
	/// </summary>
	private UIShouJiMyScreen shouJiMyScreen;
	/// <summary>
	/// The fixed string and the caller's parameter go straight to ScreenBase. This class keeps no
	/// copy of either, and the constructor does no other work.
	/// </summary>
	public UIShouJiScreen(ScreenParameter parameter)
		: base("UIShouJi", parameter)
	{
	}

	/// <summary>
	/// Calls the base hook before touching ctrl, then casts it and applies the sprites. The cast
	/// must come before OnHuanPi because that method reads every image through m_Ctrl.
	/// </summary>
	protected override void OnLoadSuccessed()
	{
		base.OnLoadSuccessed();
		// An as-cast yields null instead of throwing when ctrl has another type. So a type
		// mismatch first shows up as a NullReferenceException in OnHuanPi, not here.
		this.m_Ctrl = (this.ctrl as UIShouJiCtrl);
		// Runs once per load. The sprite assignments below are not repeated on OnInit or on mode
		// changes.
		OnHuanPi();
	}

	/// <summary>
	/// Gives a sprite to each listed slot of m_Ctrl.huanPi.images. For each slot it asks
	/// UIAtlasManager for the result of GetABName on a key string, then passes that result and a
	/// sprite key to LoadUISpriteFromAbAssetBundle. The slots run from 0 to 52, then 54 and 57,
	/// then 60 to 112. Slots 53, 55, 56, 58 and 59 are never assigned here and keep whatever sprite
	/// they already had.
	/// </summary>
	private void OnHuanPi()
	{
		// Each line repeats the same two calls on the UIAtlasManager singleton. Nothing is cached
		// in this method, so a key used on several slots is looked up again for each slot.
		m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_zuzhan_caizhi");
		m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_paihangbang_zhuangshi");
		// From here on the first key is "uispr_petshow" or "uispr_public". "uispr_public_big" is
		// used only for slots 0 and 1.
		m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_img_lineshitou20");
		m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_img_lineshitou23");
		m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_renwutu");
		m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_renwutu3");
		// Slots 6 to 11 alternate between two keys: petshow_star_black on the even slots and
		// petshow_star_big on the odd slots. Slots 37 to 42 repeat the same pattern.
		m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_star_black");
		m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_star_big");
		m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_star_black");
		m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_star_big");
		m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_star_black");
		m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_star_big");
		m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_img_lineshitou20");
		m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
		m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
		m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_16");
		m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_img_lineshitou20");
		m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_big_room");
		m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_line");
		m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
		m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
		// Slots 21 to 31 alternate: petshow_btn_62 goes on every odd slot from 21 to 31, and
		// petshow_line on every even slot from 22 to 30. Changing one of them breaks the
		// alternation unless its neighbours change too.
		m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_62");
		m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_line");
		m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_62");
		m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_line");
		m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_62");
		m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_line");
		m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_62");
		m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_line");
		m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_62");
		m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_line");
		m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_62");
		m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_img_lineshitou23");
		m_Ctrl.huanPi.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_131");
		m_Ctrl.huanPi.images[34].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_131");
		m_Ctrl.huanPi.images[35].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_img_lineshitou20");
		m_Ctrl.huanPi.images[36].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_bg_star");
		m_Ctrl.huanPi.images[37].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_star_black");
		m_Ctrl.huanPi.images[38].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_star_big");
		m_Ctrl.huanPi.images[39].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_star_black");
		m_Ctrl.huanPi.images[40].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_star_big");
		m_Ctrl.huanPi.images[41].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_star_black");
		m_Ctrl.huanPi.images[42].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_star_big");
		m_Ctrl.huanPi.images[43].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "chongzhi2");
		m_Ctrl.huanPi.images[44].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_img_lineshitou23");
		m_Ctrl.huanPi.images[45].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_bg_gif");
		m_Ctrl.huanPi.images[46].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_gif");
		m_Ctrl.huanPi.images[47].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
		m_Ctrl.huanPi.images[48].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_star1");
		m_Ctrl.huanPi.images[49].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_star2");
		m_Ctrl.huanPi.images[50].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_star3");
		m_Ctrl.huanPi.images[51].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
		m_Ctrl.huanPi.images[52].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "img_beibao-wuping");
		// The index jumps past 53 here, and after this line it also skips 55, 56, 58 and 59. Those
		// images are left exactly as the loaded view had them.
		m_Ctrl.huanPi.images[54].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_yilingqu");
		m_Ctrl.huanPi.images[57].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_img_lineshitou23");
		m_Ctrl.huanPi.images[60].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_img_lineshitou20");
		m_Ctrl.huanPi.images[61].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_room");
		m_Ctrl.huanPi.images[62].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
		m_Ctrl.huanPi.images[63].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
		m_Ctrl.huanPi.images[64].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_photo");
		m_Ctrl.huanPi.images[65].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_sy_gou");
		m_Ctrl.huanPi.images[66].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_62");
		m_Ctrl.huanPi.images[67].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_62");
		m_Ctrl.huanPi.images[68].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_62");
		m_Ctrl.huanPi.images[69].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_62");
		m_Ctrl.huanPi.images[70].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_img_lineshitou23");
		m_Ctrl.huanPi.images[71].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_renwutu");
		m_Ctrl.huanPi.images[72].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiantou3");
		m_Ctrl.huanPi.images[73].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_img_xinkuang");
		m_Ctrl.huanPi.images[74].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang");
		m_Ctrl.huanPi.images[75].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_renwutu");
		m_Ctrl.huanPi.images[76].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang");
		m_Ctrl.huanPi.images[77].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_btn_quantity");
		m_Ctrl.huanPi.images[78].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_minussign");
		m_Ctrl.huanPi.images[79].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_btn_quantity");
		m_Ctrl.huanPi.images[80].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_plus");
		m_Ctrl.huanPi.images[81].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_img_shezhi-kuang");
		m_Ctrl.huanPi.images[82].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_img_shezhi-kuang2");
		m_Ctrl.huanPi.images[83].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_85");
		m_Ctrl.huanPi.images[84].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_85");
		m_Ctrl.huanPi.images[85].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_room");
		m_Ctrl.huanPi.images[86].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_room2");
		m_Ctrl.huanPi.images[87].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_add");
		m_Ctrl.huanPi.images[88].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
		m_Ctrl.huanPi.images[89].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
		m_Ctrl.huanPi.images[90].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
		m_Ctrl.huanPi.images[91].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
		m_Ctrl.huanPi.images[92].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_62");
		m_Ctrl.huanPi.images[93].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_62");
		m_Ctrl.huanPi.images[94].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_62");
		m_Ctrl.huanPi.images[95].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_62");
		m_Ctrl.huanPi.images[96].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_zhengli");
		m_Ctrl.huanPi.images[97].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_head");
		m_Ctrl.huanPi.images[98].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
		m_Ctrl.huanPi.images[99].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang");
		m_Ctrl.huanPi.images[100].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_84");
		m_Ctrl.huanPi.images[101].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
		m_Ctrl.huanPi.images[102].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
		m_Ctrl.huanPi.images[103].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_img_lineshitou23");
		m_Ctrl.huanPi.images[104].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_img_zhanbao_dingbu");
		m_Ctrl.huanPi.images[105].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_12");
		m_Ctrl.huanPi.images[106].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_img_zuzhan_mutouban");
		// Slots 107 to 112 alternate: petshow_btn_jiaoyisuo on odd slots and
		// petshow_btn_jiaoyisuo2 on even slots.
		m_Ctrl.huanPi.images[107].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_jiaoyisuo");
		m_Ctrl.huanPi.images[108].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_jiaoyisuo2");
		m_Ctrl.huanPi.images[109].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_jiaoyisuo");
		m_Ctrl.huanPi.images[110].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_jiaoyisuo2");
		m_Ctrl.huanPi.images[111].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_jiaoyisuo");
		// 112 is the highest index used, so the images collection must hold at least 113 entries.
		// A shorter one makes the first out-of-range index throw, and every assignment after it is
		// skipped.
		m_Ctrl.huanPi.images[112].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_btn_jiaoyisuo2");
	}

	/// <summary>
	/// Reads m_Ctrl, which only OnLoadSuccessed assigns. This hook therefore requires the load hook
	/// to have run already, or InitEvent throws on its first line.
	/// </summary>
	protected override void OnInit()
	{
		// The base hook runs before any listeners are added, so whatever setup ScreenBase does
		// here comes first.
		base.OnInit();
		// InitEvent runs before the toggle is set. Any onValueChanged event raised by setting
		// NewIsOn then already reaches the handler that calls SetMode(1).
		this.InitEvent();
		// Turning toggle1 on is the only path to SetMode(1) at start. No code in this class calls
		// SetMode directly, so until some toggle turns on, no sub-screen exists and each panel
		// keeps its loaded visibility.
		this.m_Ctrl.toggle1.NewIsOn = true;
	}

	/// <summary>
	/// Adds one handler per toggle. AddListener appends rather than replaces, so calling this
	/// method twice would attach a second copy of each handler, and SetMode would run twice per
	/// change.
	/// </summary>
	private void InitEvent()
	{
		// Passes the close button to the base class, so this class needs no click handler of its
		// own for closing.
		base.RegisterScreenClose(this.m_Ctrl.btnClose);
		// The bool is the toggle's new state. Only true leads to a SetMode call, so a toggle
		// turning off does nothing by itself, and the toggle that turned on decides the mode.
		this.m_Ctrl.toggle1.onValueChanged.AddListener((bool v) =>
		{
			if (v)
			{
				SetMode(1);
			}
		});
		// Same pattern as toggle1, with mode 2.
		this.m_Ctrl.toggle2.onValueChanged.AddListener((bool v) =>
		{
			if (v)
			{
				SetMode(2);
			}
		});
		// Same pattern again, with mode 3. These three handlers are the only callers of SetMode.
		this.m_Ctrl.toggle3.onValueChanged.AddListener((bool v) =>
		{
			if (v)
			{
				SetMode(3);
			}
		});
	}

	/// <summary>
	/// Shows exactly one of the three panels, chosen by mode: 1 is the submit panel, 2 the pet
	/// panel, 3 the own-collection panel. Any other value hides all three. The null checks make the
	/// sub-screen creation below run only on the first call. Later calls just change which panel is
	/// active.
	/// </summary>
	private void SetMode(int mode)
	{
		// Visibility is set before the sub-screens are created. On the first call, each sub-screen
		// is therefore created on a panel that is already active or inactive according to mode.
		this.m_Ctrl.JiTijiaoCtrl.SetActiveEx(mode == 1);
		// Example: with mode 2, the line above passes false, this line passes true and the next
		// line passes false. So JiPetCtrl is the only panel left active.
		this.m_Ctrl.JiPetCtrl.SetActiveEx(mode == 2);
		// With mode 3 only this comparison is true, so ShouJiMyCtrl alone is active. Modes 1 and 2
		// both pass false here.
		this.m_Ctrl.ShouJiMyCtrl.SetActiveEx(mode == 3);
		// All three null checks run on every call, not just the one for the chosen mode. So the
		// first call, whatever its mode, creates every sub-screen, including those whose panels
		// were just hidden.
		if (this.shouJiTijiaoScreen == null)
		{
			// Each sub-screen is built on the same panel object that the visibility lines above
			// switch on and off. The second argument is null for all three.
			this.shouJiTijiaoScreen = this.CreateSubScreen<UIShouJiTijiaoScreen>(this.m_Ctrl.JiTijiaoCtrl, null);
		}
		if (this.shouJiPetScreen == null)
		{
			// Built on JiPetCtrl even when this first call has mode 1 or 3, in which case that
			// panel is already inactive.
			this.shouJiPetScreen = this.CreateSubScreen<UIShouJiPetScreen>(this.m_Ctrl.JiPetCtrl, null);
		}
		if (this.shouJiMyScreen == null)
		{
			// The last of the three lazy creations. Once all three fields are set, every later
			// SetMode call only runs the three visibility lines.
			this.shouJiMyScreen = this.CreateSubScreen<UIShouJiMyScreen>(this.m_Ctrl.ShouJiMyCtrl, null);
		}
	}

	/// <summary>
	/// Only forwards to the base class. The sub-screen fields, the toggle listeners and the
	/// assigned sprites are all left as they are.
	/// </summary>
	protected override void OnClose()
	{
		base.OnClose();
	}
}
