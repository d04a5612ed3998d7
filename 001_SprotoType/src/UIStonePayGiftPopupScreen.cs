/*
 * Popup listing the extra rewards from the `yearMonthCardExtra` config, with a receive button
 * whose state comes from the server. `OnLoadSuccessed` assigns `m_Ctrl` and reskins six images.
 * `OnInit` relies on that having run first, because it reads `m_Ctrl` without assigning it.
 * `OnInit` then fills the reward layout, wires the receive button to a mode-2 request, registers
 * the reply handler and sends a mode-1 status query. The status reply chooses which of the two
 * buttons or the tips object is visible. The handler is unregistered in `OnClose`.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class UIStonePayGiftPopupScreen : ScreenBase
{
    private UIStonePayGiftPopupCtrl m_Ctrl;

    private UIStonePayGiftPopupScreenParameter m_Param;

    private Role role;

    /// <summary>
    /// Config reward list; its count sets the layout's cell count, and each cell index reads the
    /// matching entry.
    /// </summary>
    private List<Data.familyBattleReward>rewardDef;

    public UIStonePayGiftPopupScreen(ScreenParameter parameter) 
        : base("UIStonePayGiftPopup", parameter)
    {
        
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIStonePayGiftPopupCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Six sprites are replaced by index, so `huanPi.images` needs at least six entries.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
     SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"),
     "img_zanzhu_tanchuang");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
     SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
     "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
     SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"),
     "btn_126");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
     SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"),
     "btn_80");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
     SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"),
     "img_beibao-wuping");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
     SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"),
     "img_lock");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // The parameter must be a `UIStonePayGiftPopupScreenParameter` carrying a role.
        m_Param = param as UIStonePayGiftPopupScreenParameter;
        role = m_Param.role;
        //关闭
        RegisterScreenClose(m_Ctrl.btnClose);
        rewardDef = Common.m_Configs.GetConfig().yearMonthCardExtra;
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UICommonItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateCell;
        m_Ctrl.reuseLayout.cellCount = rewardDef.Count;

        m_Ctrl.btnReceive.onClick.AddListener(() =>
        {
            // The receive button sends the same message as the opening query, with 2 instead of 1.
            ClientSendProtocolMsg.SendMonthJiCardExtraGift(2L, role.roleAttr.rid);
        });

        // The handler is registered before the query below is sent, so the first status reply is
        // not missed.
        EventManager.RegSprotoEvent<SprotoType.NewRole_MonthJiCardExtraGift.response>(OnMonthJiCardExtraGift);
        ClientSendProtocolMsg.SendMonthJiCardExtraGift(1L, role.roleAttr.rid);
    }

    private void OnUpdateCell(SubScreenBase subScreen, int index)
    {
        UICommonItemScreen cell = subScreen as UICommonItemScreen;
        cell.UpdateItemByReward(rewardDef[index]);
        // The lock is hidden only when both the month card and the ji card expire after the
        // current unified time; otherwise the cell's lock is left as `UpdateItemByReward` set it.
        if (role.roleAttr.monthCardTime >SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds && 
                role.roleAttr.jiCardTime > SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds) {
            cell.m_Ctrl.imgLock.SetActiveEx(false);    
        }
    }

    private void OnMonthJiCardExtraGift(SprotoType.NewRole_MonthJiCardExtraGift.response response)
    {
        long status = response.status;
        // Status 1 shows `btnReceive`, 2 shows `btnReceive1`, 3 shows only the tips. Any other
        // value leaves the current visibility as it was.
        switch (status)
        {
            case 1:
                m_Ctrl.btnReceive.SetActiveEx(true);
                m_Ctrl.btnReceive1.SetActiveEx(false);
                m_Ctrl.tips.SetActive(false);
                break;
            case 2:
                m_Ctrl.btnReceive.SetActiveEx(false);
                m_Ctrl.btnReceive1.SetActiveEx(true);
                m_Ctrl.tips.SetActive(false);
                break;
            case 3:
                m_Ctrl.btnReceive.SetActiveEx(false);
                m_Ctrl.btnReceive1.SetActiveEx(false);
                m_Ctrl.tips.SetActive(true);
                break;
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<SprotoType.NewRole_MonthJiCardExtraGift.response>(OnMonthJiCardExtraGift);
    }
}
