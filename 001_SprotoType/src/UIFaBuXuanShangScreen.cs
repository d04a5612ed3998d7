/*
 * Opens a window that lists tasks from a dictionary passed in by parameter. It keeps only tasks
 * that are neither done nor already marketing, and shows them in a reusable layout of
 * UIFaBuXuanShangItemScreen cells. OnLoadSuccessed binds the control and swaps its sprites. OnInit
 * then registers the upload-response handler and close button, filters the tasks, and creates the
 * right-hand sub screen with the minutes left on the first kept task. When an upload response
 * arrives, matching tasks are flagged isMarketing in the shared dictionary, the list is refiltered
 * and rebuilt, and fresh task info is requested.
 */
using System.Collections.Generic;
using System.Linq;
using SprotoType;
using UnityEngine;

/// <summary>
/// Wraps the task dictionary handed to the screen. The screen later sets isMarketing on these same
/// task objects after an upload response.
/// </summary>
public class UIFaBuXuanShangScreenParameter : ScreenParameter
{
    public Dictionary<long, newWtTaskInfo> wtLists;

    public UIFaBuXuanShangScreenParameter(Dictionary<long, newWtTaskInfo> _wtLists)
    {
        wtLists = _wtLists;
    }
}

public class UIFaBuXuanShangScreen : ScreenBase
{
    private UIFaBuXuanShangCtrl m_Ctrl;
    private UIFaBuXuanShangScreenParameter m_Param;
    /// <summary>
    /// Filtered view of m_Param.wtLists. Keys are the entries' positions in the parameter's
    /// enumeration order, so skipped entries leave gaps: positions 0 and 2 remain when entry 1 is
    /// done.
    /// </summary>
    private Dictionary<long, newWtTaskInfo> wtLists = new Dictionary<long, newWtTaskInfo>();

    private UIFaBuXuanShangRightScreen shangRightScreen;

    public UIFaBuXuanShangScreen(ScreenParameter parameter) : base("UIFaBuXuanShang", parameter) { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIFaBuXuanShangCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Assigns atlas sprites to huanPi.images slots 0 to 31 by fixed index. The prefab's huanPi
        // list must hold at least 32 images in the order these lines expect, and reordering either
        // side mismatches the art.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_shangcheng-aoxian1");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_meirixuanshang_kuang");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_shangcheng-aoxian1");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_gougou_dui");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "denar");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "lockDenar");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "gold");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // The parameter must be a UIFaBuXuanShangScreenParameter. The as cast yields null
        // otherwise, and InitScreen dereferences m_Param.
        m_Param = param as UIFaBuXuanShangScreenParameter;
        // InitEvent reads m_Ctrl.btnClose, so this relies on OnLoadSuccessed having bound m_Ctrl
        // first.
        InitEvent();
        InitScreen();
    }

    private void InitScreen()
    {
        if (m_Param.wtLists != null && m_Param.wtLists.Count > 0)
        {
            // position counts every entry, kept or not, so each key records the original position.
            // onUpdateCell passes that key to the cell, which labels itself with key plus one.
            var position = 0;
            foreach (var pair in m_Param.wtLists)
            {
                if (!pair.Value.isDone && !pair.Value.isMarketing) wtLists[position] = pair.Value;
                position++;
            }
        }

        // The layout creates cells of this type itself and calls onUpdateCell to bind each one.
        // cellCount must match wtLists because onUpdateCell indexes it with ElementAt.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIFaBuXuanShangItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdateCell;
        m_Ctrl.reuseLayout.cellCount = wtLists.Count;
        long overTime = 0;
        if (wtLists.Count > 0)
        {
            // Remaining time on the first kept task, converted from seconds to whole minutes by
            // integer division. An overDate 3690 seconds ahead gives 61, and a passed deadline
            // gives a negative value. With no kept tasks the value stays 0.
            overTime = wtLists.ElementAt(0).Value.overDate - TimeUtil.GetUnixTime();
            overTime /= 60;
        }

        // Created only once, so the right panel keeps the overTime computed on the first
        // InitScreen call.
        if (shangRightScreen == null)
            shangRightScreen =
                CreateSubScreen<UIFaBuXuanShangRightScreen>(m_Ctrl.rightCtrl,
                    new UIFaBuXuanShangRightScreenParameter(overTime));
    }

    private void InitEvent()
    {
        // Unregistering before registering keeps a repeated InitEvent from attaching the handler
        // twice.
        EventManager.UnRegSprotoEvent<NewRoleWTask_UploadWtaskMarket.response>(OnUploadWtaskMarket);
        EventManager.RegSprotoEvent<NewRoleWTask_UploadWtaskMarket.response>(OnUploadWtaskMarket);
        RegisterScreenClose(m_Ctrl.btnClose);
    }
    /// <summary>
    /// ElementAt(index) takes the index-th entry in enumeration order. The cell receives its value
    /// and its key, the original position, which becomes the cell's number instead of the row
    /// index.
    /// </summary>
    private void onUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UIFaBuXuanShangItemScreen).Updata(wtLists.ElementAt(index).Value, wtLists.ElementAt(index).Key);
    }

    private void OnUploadWtaskMarket(NewRoleWTask_UploadWtaskMarket.response response)
    {
        // Nothing is updated while m_Ctrl is unset.
        if (m_Ctrl != null)
        {
            Dictionary<long, newWtTaskInfo> wtLists = new Dictionary<long, newWtTaskInfo>();
            // From here on, the local wtLists is the parameter's dictionary and this.wtLists is
            // the filtered view.
            wtLists = m_Param.wtLists;
            if (wtLists != null && wtLists.Count > 0)
            {
                foreach (var pair in wtLists)
                {
                    // Marks every task whose uniqueIndex matches the response. These are shared
                    // objects, so the refilter below drops them, and any other holder of the same
                    // objects sees isMarketing set.
                    if (pair.Value.uniqueIndex == response.uniqueIndex)
                    {
                        pair.Value.isMarketing = true;
                    }
                }
                // Refilters exactly as InitScreen does, keeping original positions as keys, so the
                // remaining cells keep their numbers.
                this.wtLists.Clear();
                var position = 0;
                foreach (var pair in wtLists)
                {
                    if (!pair.Value.isDone && !pair.Value.isMarketing) this.wtLists[position] = pair.Value;
                    position++;
                }
            }
            // Rebuild after resetting cellCount rebinds the cells through onUpdateCell.
            // SendGetTaskInfo then requests current task data.
            m_Ctrl.reuseLayout.cellCount = this.wtLists.Count;
            m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
            ClientSendProtocolMsg.SendGetTaskInfo();
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Mirrors the registration in InitEvent so a closed screen no longer receives upload
        // responses.
        EventManager.UnRegSprotoEvent<NewRoleWTask_UploadWtaskMarket.response>(OnUploadWtaskMarket);
    }
}
