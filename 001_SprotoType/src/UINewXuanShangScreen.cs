/*
 * Builds a screen that lists the WtaskMarketSet config entries as a column of cloned buttons and
 * switches among sub-panels: mode 1 (btnGuangC) shows either the guangChang or the xuanShangZX sub
 * screen depending on the selected entry's taskType, mode 2 (togWd) shows the xuanShangMy sub
 * screen, and mode 3 (togLog) shows the log sub screen. Once the asset has loaded, OnLoadSuccessed
 * caches the controller and assigns the skin sprites; OnInit then wires events, clones the
 * buttons, selects the first config entry and enters mode 1, in that order. The selected entry
 * (marketSetDefine) and the current mode are shared state that both OnBtnClick and SetMode read to
 * work out which panel is visible. Sub screens are created on first use and reused after that. A
 * NewRoleWTask_GetTaskInfo response handler is registered while the screen is open and opens
 * UINewFaBuXuanShangScreen if it is not already open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using TMPro;
using Data;
using Random = UnityEngine.Random;

public class UINewXuanShangScreen : ScreenBase
{
	/// <summary>
	/// Typed view of the base class's ctrl. It is set in OnLoadSuccessed, and every other method
	/// dereferences it, so none of them may run before the load has succeeded.
	/// </summary>
	private UINewXuanShangCtrl m_Ctrl;

	/// <summary>
	/// Screen parameter cast in OnInit. The cast uses as, so it is null when the caller passed a
	/// parameter of another type; nothing else in this class reads it.
	/// </summary>
	private UINewXuanShangScreenParameter m_Param;

	/// <summary>
	/// Sub screens are created lazily by SetMode and then kept. A null field means that panel has
	/// never been shown.
	/// </summary>
	private UINewXuanShangZXScreen shangZXScreen;
	private UIXuanShangGuangChangScreen shangGuangChangScreen;

	private UIXuanShangMyScreen shangMyScreen;

	private UIXuanShangLogScreen shangLogScreen;

	/// <summary>
	/// Holds a reference to the config list taken when the object is constructed. InitScreen makes
	/// one button per entry, and OnInit selects index 0.
	/// </summary>
	private List<WtaskMarketSetDefine> setDefines = Common.m_Configs.WtaskMarketSet;

	/// <summary>
	/// Maps a config entry ID to its cloned button. SetBtnClick uses it to move the selection
	/// marker, and InitScreen uses it to destroy old clones before rebuilding.
	/// </summary>
	private Dictionary<long, Button> btns = new Dictionary<long, Button>();

	/// <summary>
	/// Currently selected config entry. It is null until OnInit's first OnBtnClick; its taskType (1
	/// or 2) decides which mode-1 panel is visible.
	/// </summary>
	private WtaskMarketSetDefine marketSetDefine;

	/// <summary>
	/// 0 until OnInit calls SetMode; after that 1, 2 or 3. Because OnInit's OnBtnClick runs while
	/// this is still 0, both mode-1 panels are hidden until SetMode(1) shows the right one.
	/// </summary>
	private int mode;

	/// <summary>
	/// Passes the fixed name "UINewXuanShang" to ScreenBase along with the caller's parameter. All
	/// other setup waits for the load and init callbacks.
	/// </summary>
	public UINewXuanShangScreen(ScreenParameter parameter)
		: base("UINewXuanShang", parameter)
	{
	}

	/// <summary>
	/// m_Ctrl must be assigned before OnHuanPi, because OnHuanPi writes through m_Ctrl.huanPi.
	/// </summary>
	protected override void OnLoadSuccessed()
	{
		base.OnLoadSuccessed();
		this.m_Ctrl = (this.ctrl as UINewXuanShangCtrl);

		OnHuanPi();
	}


	/// <summary>
	/// Gives each slot of m_Ctrl.huanPi.images a sprite by fixed index, so the array must have at
	/// least 125 entries in the order the prefab defines. Each slot takes a named sprite from one
	/// of three bundles, and several slots repeat the same sprite. The "uispr_reward " bundle used
	/// here is the one OnClose recycles, under the same name string.
	/// </summary>
	private void OnHuanPi()
	{
		// Reordering images in the prefab's huanPi list would put the wrong sprite in every
		// shifted slot, because this mapping depends only on position.
		m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_xuanshang_dikuang");
		m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
		m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_xuanxiang1");
		m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiantou");
		m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_guangchang");
		m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_jiaoyisuo");
		m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_jiaoyisuo2");
		m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_jiaoyisuo");
		m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_jiaoyisuo2");
		m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_anse-TONGYONG");
		m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_zuzhan_changtiao");
		m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_62_1");
		m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27_hui");
		m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27");
		m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27_hui");
		m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27");
		m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_kuang2");
		m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_xuanshang_renwu");
		m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_weiyang_zhuangshi");
		m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_130_small");
		m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou23");
		m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang");
		m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang2");
		m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang");
		m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang2");
		m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "denar");
		m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang");
		m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang2");
		m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");
		m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang");
		m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang2");
		m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "gold");
		m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang");
		m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang2");
		m_Ctrl.huanPi.images[34].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "lockDenar");
		m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye");
		m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
		m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
		m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
		m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
		m_Ctrl.huanPi.images[40].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_131_1");
		m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_anse-TONGYONG");
		m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_zuzhan_changtiao");
		m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_62_1");
		m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27_hui");
		m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27");
		m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27_hui");
		m_Ctrl.huanPi.images[47].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27");
		m_Ctrl.huanPi.images[48].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_62_1");
		m_Ctrl.huanPi.images[49].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27_hui");
		m_Ctrl.huanPi.images[50].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27");
		m_Ctrl.huanPi.images[51].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27_hui");
		m_Ctrl.huanPi.images[52].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_27");
		m_Ctrl.huanPi.images[53].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_kuang2");
		m_Ctrl.huanPi.images[54].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
		m_Ctrl.huanPi.images[55].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
		m_Ctrl.huanPi.images[56].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_beibao-wuping");
		m_Ctrl.huanPi.images[57].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock");
		m_Ctrl.huanPi.images[58].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big1");
		m_Ctrl.huanPi.images[59].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou23");
		m_Ctrl.huanPi.images[60].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang");
		m_Ctrl.huanPi.images[61].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang2");
		m_Ctrl.huanPi.images[62].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang");
		m_Ctrl.huanPi.images[63].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang2");
		m_Ctrl.huanPi.images[64].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "denar");
		m_Ctrl.huanPi.images[65].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang");
		m_Ctrl.huanPi.images[66].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang2");
		m_Ctrl.huanPi.images[67].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");
		m_Ctrl.huanPi.images[68].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang");
		m_Ctrl.huanPi.images[69].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang2");
		m_Ctrl.huanPi.images[70].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "gold");
		m_Ctrl.huanPi.images[71].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang");
		m_Ctrl.huanPi.images[72].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_xuanxiang2");
		m_Ctrl.huanPi.images[73].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "lockDenar");
		m_Ctrl.huanPi.images[74].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye");
		m_Ctrl.huanPi.images[75].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
		m_Ctrl.huanPi.images[76].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
		m_Ctrl.huanPi.images[77].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
		m_Ctrl.huanPi.images[78].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
		m_Ctrl.huanPi.images[79].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_131_1");
		m_Ctrl.huanPi.images[80].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
		m_Ctrl.huanPi.images[81].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "renwutu_00");
		m_Ctrl.huanPi.images[82].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "renwutu3_01");
		m_Ctrl.huanPi.images[83].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "renwutu_00");
		m_Ctrl.huanPi.images[84].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "renwutu3_01");
		m_Ctrl.huanPi.images[85].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_anse-TONGYONG");
		m_Ctrl.huanPi.images[86].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_zuzhan_changtiao");
		m_Ctrl.huanPi.images[87].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_kuang2");
		m_Ctrl.huanPi.images[88].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
		m_Ctrl.huanPi.images[89].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
		m_Ctrl.huanPi.images[90].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_beibao-wuping");
		m_Ctrl.huanPi.images[91].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_xuanshang_renwu");
		m_Ctrl.huanPi.images[92].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_130");
		m_Ctrl.huanPi.images[93].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "btn_130");
		m_Ctrl.huanPi.images[94].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big1");
		m_Ctrl.huanPi.images[95].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_131_2");
		m_Ctrl.huanPi.images[96].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_131_2");
		m_Ctrl.huanPi.images[97].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_131_2");
		m_Ctrl.huanPi.images[98].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou23");
		m_Ctrl.huanPi.images[99].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye");
		m_Ctrl.huanPi.images[100].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
		m_Ctrl.huanPi.images[101].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
		m_Ctrl.huanPi.images[102].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
		m_Ctrl.huanPi.images[103].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
		m_Ctrl.huanPi.images[104].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_131_1");
		m_Ctrl.huanPi.images[105].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
		m_Ctrl.huanPi.images[106].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "renwutu_00");
		m_Ctrl.huanPi.images[107].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "renwutu3_01");
		m_Ctrl.huanPi.images[108].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "renwutu_00");
		m_Ctrl.huanPi.images[109].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "renwutu3_01");
		m_Ctrl.huanPi.images[110].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_anse-TONGYONG");
		m_Ctrl.huanPi.images[111].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_zuzhan_changtiao");
		m_Ctrl.huanPi.images[112].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_jiaoyisuo_kuang2");
		m_Ctrl.huanPi.images[113].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
		m_Ctrl.huanPi.images[114].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
		m_Ctrl.huanPi.images[115].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_beibao-wuping");
		m_Ctrl.huanPi.images[116].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou23");
		m_Ctrl.huanPi.images[117].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye");
		m_Ctrl.huanPi.images[118].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
		m_Ctrl.huanPi.images[119].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
		m_Ctrl.huanPi.images[120].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
		m_Ctrl.huanPi.images[121].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
		m_Ctrl.huanPi.images[122].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_131_1");
		m_Ctrl.huanPi.images[123].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_xuanxiang1");
		m_Ctrl.huanPi.images[124].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "), "img_xuanxiang2");
	}

	/// <summary>
	/// The order matters. The templates are hidden first so that only clones show. InitScreen must
	/// build btns before OnBtnClick marks one as selected. OnBtnClick must set marketSetDefine
	/// before SetMode(1), because SetMode only creates the mode-1 sub screens when an entry is
	/// selected.
	/// </summary>
	protected override void OnInit()
	{
		base.OnInit();
		m_Param = param as UINewXuanShangScreenParameter;
		m_Ctrl.btnSelect.SetActiveEx(false);
		m_Ctrl.btnItem.SetActiveEx(false);
		InitEvent();
		InitScreen();
		// Needs at least one WtaskMarketSet entry; an empty list would throw here. With mode still
		// 0, this only updates the label and marker and hides both mode-1 panels.
		OnBtnClick(setDefines[0]);
		// Because marketSetDefine is now set, this creates both mode-1 sub screens, calls FSXieYi
		// on the guangChang one, and shows the panel matching the first entry's taskType.
		SetMode(1);
	}

	/// <summary>
	/// RegisterScreenClose hooks btnClose to the base close path, which ends in OnClose, where the
	/// sprotocol handler registered here is removed again.
	/// </summary>
	private void InitEvent()
	{
		base.RegisterScreenClose(this.m_Ctrl.btnClose);
		EventManager.RegSprotoEvent<NewRoleWTask_GetTaskInfo.response>(OnGetTaskInfo);
		// A first click on btnGuangC from mode 2 or 3 switches back to mode 1. A second click
		// while already in mode 1 instead shows btnSelect, which the btnSelect listener or
		// OnBtnClick hides again.
		this.m_Ctrl.btnGuangC.onClick.AddListener(delegate
		{
			if (mode != 1)
			{
				SetMode(1);
			}
			else
			{
				m_Ctrl.btnSelect.SetActiveEx(true);
			}

		});
		// The togWd and togLog clicks always call SetMode, even when that mode is already active,
		// so ShowMode on the My sub screen runs again on every togWd click.
		this.m_Ctrl.togWd.onClick.AddListener(delegate
		{
			SetMode(2);
		});
		this.m_Ctrl.togLog.onClick.AddListener(delegate
		{
			SetMode(3);
		});
		this.m_Ctrl.btnSelect.onClick.AddListener(delegate
		{
			m_Ctrl.btnSelect.SetActiveEx(false);
		});
	}

	/// <summary>
	/// Rebuilds the button list from setDefines. OnInit calls it once, but it first destroys any
	/// clones already tracked in btns, so a second call does not stack duplicates.
	/// </summary>
	private void InitScreen()
	{
		if (btns != null && btns.Count > 0)
		{
			// Destroy only marks each GameObject; the dictionary is left untouched until the Clear
			// below, so ElementAt stays valid for the whole loop.
			for (int i = 0; i < btns.Count; i++)
			{
				UnityEngine.Object.Destroy(btns.ElementAt(i).Value.gameObject);
			}
		}
		btns.Clear();
		if (setDefines != null && setDefines.Count > 0)
		{
			foreach (WtaskMarketSetDefine wtask in setDefines)
			{
				// Clones the hidden btnItem template under m_Ctrl.trans. Child 0 of each clone is
				// the selection marker that SetBtnClick toggles, so it starts hidden here.
				Button btn = UnityEngine.Object.Instantiate(m_Ctrl.btnItem, m_Ctrl.trans);
				btn.transform.GetChild(0).SetActiveEx(false);
				btn.GetComponentInChildren<TextMeshProUGUI>().text = LanguageUtil.GetLanguageMsgByID(wtask.lanId);
				btn.onClick.RemoveAllListeners();
				// Each iteration of a C# foreach has its own wtask variable, so each button's
				// closure selects its own entry.
				btn.onClick.AddListener(delegate { OnBtnClick(wtask); });
				// Keyed by entry ID. If two entries share an ID, the later button replaces the
				// earlier one in the map; the earlier clone stays in the hierarchy, but
				// SetBtnClick and later rebuilds no longer track it.
				btns[wtask.ID] = btn;
				btn.SetActiveEx(true);
			}
		}
	}

	/// <summary>
	/// Stores the mode, updates the tab highlight images, creates the needed sub screen on first
	/// use, and then sets panel visibility. At most one of the four panels ends up active.
	/// </summary>
	private void SetMode(int _mode)
	{
		mode = _mode;
		SetSelect(mode);
		switch (_mode)
		{
			// Mode 1 does nothing here while no entry is selected. FSXieYi on the guangChang sub
			// screen is called on every entry into mode 1, while the ZX sub screen is only created
			// here; OnBtnClick sends it the selected ID on later selections.
			case 1:
				if (marketSetDefine != null)
				{
					if (shangGuangChangScreen == null)
					{
						shangGuangChangScreen = base.CreateSubScreen<UIXuanShangGuangChangScreen>(m_Ctrl.guangChangCtrl);
					}
					shangGuangChangScreen.FSXieYi();
					if (shangZXScreen == null)
					{
						shangZXScreen = base.CreateSubScreen<UINewXuanShangZXScreen>(m_Ctrl.xuanShangZXCtrl);
					}
				}
				break;
			case 2:
				if (shangMyScreen == null)
				{
					shangMyScreen = base.CreateSubScreen<UIXuanShangMyScreen>(m_Ctrl.xuanShangMyCtrl);
				}
				// ShowMode runs on each switch to mode 2, whether the sub screen is new or reused.
				shangMyScreen.ShowMode();
				break;
			case 3:
				if (shangLogScreen == null)
				{
					shangLogScreen = base.CreateSubScreen<UIXuanShangLogScreen>(m_Ctrl.xuanShangLogCtrl);
				}
				break;
		}
		// In mode 1, guangChangCtrl shows for taskType 1 and xuanShangZXCtrl shows for taskType 2;
		// any other taskType leaves both hidden.
		m_Ctrl.guangChangCtrl.SetActiveEx(mode == 1 && marketSetDefine != null && marketSetDefine.taskType == 1);
		m_Ctrl.xuanShangZXCtrl.SetActiveEx(mode == 1 && marketSetDefine != null && marketSetDefine.taskType == 2);
		m_Ctrl.xuanShangMyCtrl.SetActiveEx(mode == 2);
		m_Ctrl.xuanShangLogCtrl.SetActiveEx(mode == 3);
	}

	/// <summary>
	/// Only two highlight images exist: index 0 lights for mode 2 and index 1 for mode 3, so mode 1
	/// shows neither.
	/// </summary>
	private void SetSelect(int _mode)
	{
		m_Ctrl.imgTogs[0].SetActiveEx(_mode == 2);
		m_Ctrl.imgTogs[1].SetActiveEx(_mode == 3);
	}

	/// <summary>
	/// Selecting an entry does not call SetMode. It updates the label and marker, hides btnSelect,
	/// and recomputes the two mode-1 panels with the same conditions SetMode uses, so switching
	/// between a taskType 1 and a taskType 2 entry swaps panels without leaving mode 1.
	/// </summary>
	private void OnBtnClick(WtaskMarketSetDefine wtask)
	{
		marketSetDefine = wtask;
		// A null wtask would throw here, before SetBtnClick, which dereferences marketSetDefine
		// with no null check.
		m_Ctrl.txtRW.text = LanguageUtil.GetLanguageMsgByID(marketSetDefine.lanId);
		SetBtnClick();
		m_Ctrl.btnSelect.SetActiveEx(false);
		m_Ctrl.guangChangCtrl.SetActiveEx(mode == 1 && marketSetDefine != null && marketSetDefine.taskType == 1);
		m_Ctrl.xuanShangZXCtrl.SetActiveEx(mode == 1 && marketSetDefine != null && marketSetDefine.taskType == 2);
		// The ZX sub screen receives the selected ID only after SetMode(1) has created it. During
		// OnInit's first call it is still null, so this step is skipped.
		if (shangZXScreen != null && marketSetDefine != null && marketSetDefine.taskType == 2)
		{
			shangZXScreen.FSXieYi(marketSetDefine.ID);
		}
	}

	/// <summary>
	/// Hides every marker and then shows the selected one, which leaves exactly one marker visible
	/// when the selected ID has a button.
	/// </summary>
	private void SetBtnClick()
	{
		if (btns != null && btns.Count > 0)
		{
			for (int i = 0; i < btns.Count; i++)
			{
				btns.ElementAt(i).Value.transform.GetChild(0).SetActiveEx(false);
			}
			// The ContainsKey guard covers a selected entry with no button, for example if
			// setDefines changed after InitScreen; in that case every marker stays hidden.
			if (btns.ContainsKey(marketSetDefine.ID))
				btns[marketSetDefine.ID].transform.GetChild(0).SetActiveEx(true);
		}
	}

	/// <summary>
	/// The response body is not read. Any GetTaskInfo response received while this screen is open
	/// opens UINewFaBuXuanShangScreen, and the GetUI check keeps a second copy from opening when
	/// responses repeat.
	/// </summary>
	private void OnGetTaskInfo(NewRoleWTask_GetTaskInfo.response response)
	{
		if (GameUIManager.Instance.GetUI<UINewFaBuXuanShangScreen>() == null)
		{
			GameUIManager.Instance.OpenUI<UINewFaBuXuanShangScreen>(null, true);
		}
	}

	/// <summary>
	/// Removes the handler registered in InitEvent so responses after closing do not open
	/// UINewFaBuXuanShangScreen. It then recycles the bundle that most OnHuanPi sprites came from,
	/// using the same name string.
	/// </summary>
	protected override void OnClose()
	{
		base.OnClose();
		EventManager.UnRegSprotoEvent<NewRoleWTask_GetTaskInfo.response>(OnGetTaskInfo);
		UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_reward "));
	}
}
