/*
 * Shows the account's role slots in a reusable list and lets the player refresh, open fast teaming
 * or log in every role that is not yet logged in. OnLoadSuccessed caches the controller and
 * applies its sprites. OnInit wires the buttons, registers the create-role and sproto listeners,
 * starts the list empty and requests the slot info. Each info reply replaces the sorted role list,
 * the creatable count and the cell count, while an unlock reply changes only the creatable count.
 * OnUpdateItem then turns each cell index into an existing role, an empty creatable slot or a
 * locked slot.
 */
using SprotoType;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UISwitchRoleCtrl : UICtrlBase
{
    public ReuseLayout reuseLayout;
    public Button btnTeam;
    public Button btnOneKey;
    public Button btnRefresh; 
    public Button btnClose;
    //0-10  弹窗背景
    //11-23 六个角色背景框
    //24-28 按钮
    public UIImgHuanPi huanPi;
}

public class UISwitchRoleScreen : ScreenBase
{
    private UISwitchRoleCtrl m_Ctrl;
    private AreaList m_AreaList = Singleton<AreaList>.Instance;

    /// <summary>
    /// Number of slot indices, counted from 0 and including existing roles, that may hold a role.
    /// Cells at or past this value are shown locked.
    /// </summary>
    private int CanCreateNum;
    /// <summary>
    /// Role entries from the latest info reply, sorted by pos so that the list index follows slot
    /// order.
    /// </summary>
    private List<RoleSwitchInfo> cmdInfos = new List<RoleSwitchInfo>();
    public UISwitchRoleScreen(ScreenParameter parameter) : base(UIConst.UISwitchRole, parameter)
    {

    }

    /// <summary>
    /// Starts with zero cells, so nothing is drawn until the first info reply sets the count.
    /// </summary>
    private void InitList()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(SwitchRoleItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // OnInit dereferences m_Ctrl, so this cast must happen before it runs.
        m_Ctrl = ctrl as UISwitchRoleCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Fills huanPi.images 0 to 28 with fixed sprites from three atlases. Several slots reuse the
    /// same sprite names, such as btn_100 and btn_6_big.
    /// </summary>
    private void OnHuanPi()
    {
        //弹窗背景 1
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
           (UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg7");
        //弹窗背景底色 2
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_bg-TONGYONG");
        //人物图 3
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "renwutu");
        //线框1/人物 4
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_qiehuanjuese_zhuangshi");
        //线框1/宠物 5
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_qiehuanjuese_zhuangshi");
        //奥陷 6
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_zhaungtai-aoxian");
        //加号 7
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_zhaungtai-jiahao");
        //线框2/人物 8
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_qiehuanjuese_zhuangshi");
        //线框2/宠物 9
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_qiehuanjuese_zhuangshi");
        //锁 10
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_lock2");
        //头像框 11
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        //方框/蓝 12
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_public"), "img_kuang_lanse");
        //方框/红 13
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_public"), "img_kuang_hongse");
        //方框/绿 14
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_public"), "img_kuang_lvse");
        //背景 15
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "btn_100");
        //线 16
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_qiehuanjuese_anniu2");
        //人物 17
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_zhaungtai-ren");
        //箭头 18
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_wukai_jiantou");
        //背景 19
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "btn_100");
        //线 20
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_qiehuanjuese_anniu2");
        //宠物 21
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_zhaungtai-chongwu");
        //箭头 22
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_wukai_jiantou");
        //正在上线 23
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "btn_100");
        //正在上线 24
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_off");
        //正在上线 25
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_qiehuanjuese_aoxian");
        //带框大按钮 26
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        //橙红按钮 27
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        //浅绿按钮 28
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        //浅蓝按钮 29
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
             (UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");

    }
    protected override void OnInit()
    {
        base.OnInit();

        RegisterScreenClose(m_Ctrl.btnClose);

        m_Ctrl.btnTeam.onClick.AddListener(delegate { GameUIManager.Instance.OpenUI<UIFastTeamScreen>(null, true); });
        // Refresh re-enters the SwitchRole state, passing the current state and the currently
        // logged-in rid, rather than re-requesting info on this screen.
        m_Ctrl.btnRefresh.onClick.AddListener(delegate { StateMachine.Instance.ChangeState<SwitchRole>(new SwitchRoleData(StateMachine.Instance.CurrentState, Role.curLoginRid, false), null); });

        m_Ctrl.btnOneKey.onClick.AddListener(OnClickOneKey);

        // These listeners are registered before the request at the end of OnInit is sent, and
        // OnClose removes each of them.
        EventManager.OnCreateRoleSuccess.AddEventListener(OnCreateRoleSuccess);
        EventManager.RegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);
        EventManager.RegSprotoEvent<NewRole_UnlockCreateRoleNum.response>(OnUnlockCreateRoleNum);

        InitList();
        ClientSendProtocolMsg.SendSwitchRoleGetInfo(true, 0);
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);
        EventManager.UnRegSprotoEvent<NewRole_UnlockCreateRoleNum.response>(OnUnlockCreateRoleNum);

        // Null-conditional calls let closing continue when a button reference is missing.
        m_Ctrl.btnTeam?.onClick.RemoveAllListeners();
        m_Ctrl.btnRefresh?.onClick.RemoveAllListeners();
        m_Ctrl.btnOneKey?.onClick.RemoveAllListeners();
        m_Ctrl.btnClose?.onClick.RemoveAllListeners();

        EventManager.OnCreateRoleSuccess.RemoveListener(OnCreateRoleSuccess);
    }

    /// <summary>
    /// Whatever the flag value, the slot info is requested again so the list can show the new role.
    /// </summary>
    private void OnCreateRoleSuccess(bool success)
    {
        ClientSendProtocolMsg.SendSwitchRoleGetInfo(true, 0);
    }

    /// <summary>
    /// The reply replaces the list rather than merging into it: the list is cleared, refilled from
    /// the reply's dictionary values and sorted by pos. The cell count comes from maxCreateNum, so
    /// locked slots are drawn too. For example, 2 roles with canCreateNum 4 and maxCreateNum 6 give
    /// 6 cells.
    /// </summary>
    private void OnSwitchRoleGetInfo(Role_SwitchRoleGetInfo.response response)
    {
        cmdInfos.Clear();
        cmdInfos.AddRange(response.cmdInfo.Values);
        cmdInfos.Sort((a, b) => { return a.pos.CompareTo(b.pos); });

        CanCreateNum = (int)response.canCreateNum;
        m_Ctrl.reuseLayout.cellCount = (int)response.maxCreateNum;
        m_Ctrl.reuseLayout.Rebuild();
    }

    /// <summary>
    /// Only a successful unlock changes CanCreateNum. The cell count stays the same and the layout
    /// is rebuilt with false.
    /// </summary>
    private void OnUnlockCreateRoleNum(NewRole_UnlockCreateRoleNum.response response)
    {
        if (response.isOK)
        {
            CanCreateNum = (int)response.canCreateNum;
            m_Ctrl.reuseLayout.Rebuild(false);
        }
    }

    /// <summary>
    /// Collects every listed rid missing from Role.hadLoginRid. If none are found, a tip is shown
    /// and the screen stays open; otherwise the screen closes and the list goes to the one-key
    /// login screen.
    /// </summary>
    private void OnClickOneKey()
    {
        List<long> tempLogoutList = new List<long>();
        foreach (var item in cmdInfos)
        {
            if (!Role.hadLoginRid.ContainsKey(item.rid))
            {
                tempLogoutList.Add(item.rid);
            }
        }
        if (tempLogoutList.Count == 0)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70691L));
            return;
        }
        CloseSelf();
        GameUIManager.Instance.OpenUI<UIOneKeyLoginScreen>(new UIOneKeyLoginScreenParam(tempLogoutList, false));
    }

    /// <summary>
    /// Cells below cmdInfos.Count show existing roles, later cells below CanCreateNum show empty
    /// creatable slots, and the rest show locked slots. With 2 roles, CanCreateNum 4 and 6 cells,
    /// indices 0-1 are roles, 2-3 are creatable and 4-5 are locked.
    /// </summary>
    private void OnUpdateItem(SubScreenBase subScreen, int index)
    {
        SwitchRoleItemScreen ls = subScreen as SwitchRoleItemScreen;//按照自己的预制体类型来进行转换
        if (index < cmdInfos.Count)
        {
            var cmdInfo = cmdInfos[index];
            ls.UpdateScreen(cmdInfo, index, false, false, CanCreateNum);
        }
        else
        {
            if (index < CanCreateNum)
            {
                ls.UpdateScreen(null, index, true, false, CanCreateNum);
            }
            else
            {
                ls.UpdateScreen(null, index, false, true, CanCreateNum);
            }
        }
    }
}
