/*
 * Shows one role task group for submission: its name, whether the player has finished it, one
 * cloned requirement row per marketNeed entry, and the reward. OnLoadSuccessed takes the
 * controller and sets its skin sprites, OnInit then builds the rows from the config for the task
 * group, and the submit button collects the pet indexes chosen in those rows and sends them with
 * the task's uniqueIndex before closing the screen.
 */
using Framework;
using SprotoType;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIXuanShangTjScreen : ScreenBase
{
    private UIXuanShangTjCtrl m_Ctrl;
    private UIXuanShangTjScreenParameter m_Param;
    /// <summary>
    /// Config entry for the group, read in InitScreen; its marketNeed list decides how many
    /// requirement rows are built.
    /// </summary>
    private Data.TaskExplanDefine task;
    public UIXuanShangTjScreen(ScreenParameter parameter) : base("UIXuanShangTj", parameter)
    {

    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // m_Ctrl is assigned here and then used throughout OnInit, so OnInit depends on this
        // having run first.
        m_Ctrl = ctrl as UIXuanShangTjCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Assigns a fixed sprite to each of the 17 slots in huanPi.images, indexes 0 to 16, each
    /// loaded by sprite name from a named asset bundle; the slot order must match the huanPi.images
    /// list set up on the controller.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");

        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_reward "), "img_paihangbang_zhuangsh2");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_reward "), "img_xuanshang_renwu");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_reward "), "img_xuanshang_renwuwancheng");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_reward "), "img_xuanshang_weiwancheng");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_reward "), "img_paihangbang_zhuangsh2");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_reward "), "img_beibao-wuping");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_reward "), "hl_bg_icon1");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_reward "), "img_jiahao5");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_reward "), "img_sy_item_yes");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_reward "), "img_zhixiang");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_131_1");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_131_1");
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIXuanShangTjScreenParameter;
        // The template row is hidden so only its clones appear.
        m_Ctrl.ItemCtrl.gameObject.SetActiveEx(false);
        InitScreen();
        InitEvent();
    }
    private void InitScreen()
    {
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetTaskGroupName(m_Param.marketInfo.taskGroupId);
        // A finished group shows imgWC and the submit button; otherwise it shows imgWeiWc, calls
        // Apply on imgNo and shows it, and hides the button, so submission is possible only once
        // the group is in finishTasks.
        if (Singleton<Role>.Instance.roleAttr.finishTasks.Contains(m_Param.marketInfo.taskGroupId))
        {
            m_Ctrl.imgWC.SetActiveEx(true);
            m_Ctrl.imgWeiWc.SetActiveEx(false);
            m_Ctrl.imgNo.SetActiveEx(false);
            m_Ctrl.btn.SetActiveEx(true);
        }
        else
        {
            m_Ctrl.imgWC.SetActiveEx(false);
            m_Ctrl.imgWeiWc.SetActiveEx(true);
            m_Ctrl.imgNo.Apply();
            m_Ctrl.imgNo.SetActiveEx(true);
            m_Ctrl.btn.SetActiveEx(false);
        }
        task = Common.m_Configs.GetTaskExplanByID(m_Param.marketInfo.taskGroupId);
        // Each need gets a clone of ItemCtrl under trans with its own sub screen, kept in
        // shangTjItemScreens for the submit button; no need entries means no rows.
        if (task.marketNeed != null && task.marketNeed.Count > 0)
        {
            foreach(var item in task.marketNeed)
            {
                var itemCtrl = UnityEngine.Object.Instantiate<UIXuanShangTjItemCtrl>(m_Ctrl.ItemCtrl, m_Ctrl.trans);
                var screen =this.CreateSubScreen<UIXuanShangTjItemScreen>(itemCtrl);
                screen.Updata(item);
                itemCtrl.gameObject.SetActiveEx(true);
                shangTjItemScreens.Add(screen);
            }
        }
        // The reward shows taxReward in the group's rewardCurrency.
        m_Ctrl.txtPr.text = StringUtil.CurrecyToString((ECurrecyType)m_Param.marketInfo.rewardCurrency, m_Param.marketInfo.taxReward, 24);
    }
    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // Only rows whose TijaioIndex is above 0 are sent, so three rows holding 5, 0 and 9 give
        // the list [5, 9]; the list may be empty.
        m_Ctrl.btn.onClick.AddListener(() => {
            List<long> petIndexs = new List<long>();
            foreach(var item in shangTjItemScreens)
            {
                if (item.TijaioIndex > 0)
                {
                    petIndexs.Add(item.TijaioIndex);
                }
            }
            ClientSendProtocolMsg.SendfinishWTRoleTaskToMarket(m_Param.marketInfo.uniqueIndex, petIndexs);
            CloseSelf();
        });
    }
    /// <summary>
    /// Filled by InitScreen; as a field initializer it exists before OnInit runs.
    /// </summary>
    private List<UIXuanShangTjItemScreen> shangTjItemScreens = new List<UIXuanShangTjItemScreen>();
}
