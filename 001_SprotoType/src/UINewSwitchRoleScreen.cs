/*
 * Lists the player's roles in a reusable layout with one cell per slot, and offers refresh, team
 * and one-key login buttons. On init it wires the buttons, registers event handlers and requests
 * role info. Each info response caches the roles sorted by pos and rebuilds the layout. Cells are
 * then filled by index as an existing role, an empty creatable slot or a locked slot. OnClose
 * removes the handlers and listeners added in OnInit.
 */
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections.Generic;
using SprotoType;

public class UINewSwitchRoleScreen : ScreenBase
{
    private UINewSwitchRoleCtrl m_Ctrl;
    /// <summary>
    /// Holds the number of usable slots, counting existing roles; each cell's index is compared
    /// against it, and it is updated by every info or successful unlock response.
    /// </summary>
    private int CanCreateNum = 0;


    public UINewSwitchRoleScreen(ScreenParameter parameter) : base("UINewSwitchRole", parameter)
    {

    }

    /// <summary>
    /// The layout starts with zero cells until the server's role info sets the count.
    /// </summary>
    private void InitList()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(NewSwitchRoleItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UINewSwitchRoleCtrl;

        OnHuanPi();
    }

    /// <summary>
    /// Loads nineteen sprites from the switch-role, public and public_big bundles into slots 0 to
    /// 18; several slots share a sprite, so huanPi.images needs at least nineteen entries.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_qiehuan_dikuang");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "renwutu");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_qiehuanjuese_zhuangshi");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_qiehuanjuese_zhuangshi");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_zhaungtai-aoxian");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_zhaungtai-jiahao");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_qiehuanjuese_zhuangshi");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_qiehuanjuese_zhuangshi");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_lock2");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_kuang_lanse");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_kuang_hongse");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_kuang_lvse");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_qiehuanjuese_aoxian");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou23");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl.btnTeam.onClick.AddListener(delegate
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIFastTeamScreen>();
        });
        m_Ctrl.btnRefresh.onClick.AddListener(delegate
        {
            // Refresh re-enters the SwitchRole state, passing the current state and the current
            // login rid.
            SingletonTemplate<StateMachine>.Instance.ChangeState<SwitchRole>(new SwitchRoleData(SingletonTemplate<StateMachine>.Instance.CurrentState, Role.curLoginRid, false));
        });
        m_Ctrl.btnOneKey.onClick.AddListener(OnClickOneKey);
        RegisterScreenClose(m_Ctrl.btnClose);

        // Handlers are registered and InitList runs before the request at the end of OnInit, so
        // the reply is caught and its cell count is not reset to 0.
        EventManager.OnCreateRoleSuccess.AddEventListener(OnCreateRoleSuccess);
        EventManager.RegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);
        EventManager.RegSprotoEvent<NewRole_UnlockCreateRoleNum.response>(OnUnlockCreateRoleNum);

        InitList();

        ClientSendProtocolMsg.SendSwitchRoleGetInfo(true);
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);
        EventManager.UnRegSprotoEvent<NewRole_UnlockCreateRoleNum.response>(OnUnlockCreateRoleNum);
        // The null-conditional skips any button field that is null.
        m_Ctrl.btnTeam?.onClick.RemoveAllListeners();
        m_Ctrl.btnRefresh?.onClick.RemoveAllListeners();
        m_Ctrl.btnOneKey?.onClick.RemoveAllListeners();
        EventManager.OnCreateRoleSuccess.RemoveListener(OnCreateRoleSuccess);
    }

    /// <summary>
    /// A newly created role is not in the cached list, so the full role info is requested again.
    /// </summary>
    private void OnCreateRoleSuccess(bool data)
    {
        ClientSendProtocolMsg.SendSwitchRoleGetInfo(true);
    }

    List<RoleSwitchInfo> cmdInfos = new List<RoleSwitchInfo>();
    /// <summary>
    /// Replaces the cached roles with the response, sorted by ascending pos. It sets cellCount to
    /// maxCreateNum, so slots up to the maximum get cells, locked ones included.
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

    private void OnUnlockCreateRoleNum(NewRole_UnlockCreateRoleNum.response response)
    {
        // A failed unlock changes nothing; a success updates only CanCreateNum, so the cells are
        // rebuilt without changing cellCount.
        if (response.isOK)
        {
            CanCreateNum = (int)response.canCreateNum;
            m_Ctrl.reuseLayout.Rebuild(false);
        }
    }

    /// <summary>
    /// Collects the rids not yet in Role.hadLoginRid. If there are none, it shows a tip and the
    /// screen stays open; otherwise it closes and opens one-key login with those rids.
    /// </summary>
    private void OnClickOneKey()
    {
        List<long> roles = new List<long>();
        foreach (RoleSwitchInfo info in cmdInfos)
        {
            if (!Role.hadLoginRid.ContainsKey(info.rid))
            {
                roles.Add(info.rid);
            }
        }
        if (roles.Count == 0)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70691));
            return;
        }
        CloseSelf();
        SingletonMono<GameUIManager>.Instance.OpenUI<UIOneKeyLoginScreen>(new UIOneKeyLoginScreenParam(roles));
    }

    /// <summary>
    /// Below the role count, a cell shows that role. Below CanCreateNum, it passes the first flag
    /// true, otherwise the second. For example, 2 roles, CanCreateNum 4 and maxCreateNum 6 put
    /// roles in cells 0-1, first-flag cells at 2-3 and second-flag cells at 4-5.
    /// </summary>
    void OnUpdateItem(SubScreenBase subScreen, int index)
    {
        NewSwitchRoleItemScreen item = subScreen as NewSwitchRoleItemScreen;
        if (index < cmdInfos.Count)
        {
            RoleSwitchInfo info = cmdInfos[index];
            item.UpdateScreen(info, index, false, false, CanCreateNum);
        }
        else if (index < CanCreateNum)
        {
            item.UpdateScreen(null, index, true, false, CanCreateNum);
        }
        else
        {
            item.UpdateScreen(null, index, false, true, CanCreateNum);
        }
    }
}
