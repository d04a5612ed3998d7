/*
 * Shows a popup about another player's role and turns each button press into one request about
 * that role, sent by its rid, after which the popup closes itself. OnLoadSuccessed caches the
 * controller and parameter, applies the sprites, picks the blacklist label and wires the buttons.
 * OnInit reads those cached fields to fill the name, level, ID and guild text, and asks the server
 * for extra role info. The reply comes back through a sproto event that is registered in InitEvent
 * and unregistered in OnClose, and it updates the head image and full name.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using SprotoType;

public class UIRoleInfoScreen : ScreenBase
{
    /// <summary>
    /// Both fields are cast from the base ctrl and param in OnLoadSuccessed, and every later method
    /// dereferences them, so OnLoadSuccessed has to run before OnInit or any click handler.
    /// </summary>
    private UIRoleInfoCtrl m_Ctrl;
    private UIRoleInfoScreenParam m_Param;
    /// <summary>
    /// Result of isInBlack, taken once on load. It picks both the blacklist button label and the
    /// action code that OnBlacklist sends, so the two stay consistent for the life of the popup.
    /// </summary>
    private bool isBlack;

    public UIRoleInfoScreen(ScreenParameter parameter)
        : base(UIConst.UIRoleInfo, parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIRoleInfoCtrl;
        m_Param = param as UIRoleInfoScreenParam;
        OnHuanPi();
        isBlack = isInBlack();
        if (isBlack)
        {
            m_Ctrl.txtBlack.text = LanguageUtil.GetLanguageMsgByID(33422L);
        }
        else
        {
            m_Ctrl.txtBlack.text = LanguageUtil.GetLanguageMsgByID(70838L);
        }

        InitEvent();
    }

    /// <summary>
    /// Assigns fixed sprites from two atlases to huanPi.images slots 0 through 17, so the prefab's
    /// image list needs at least 18 entries. Many slots share the same sprite name.
    /// </summary>
    private void OnHuanPi()
    {
        //弹窗背景
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
            (UIAtlasManager.Instance.GetABName("uispr_public"), "img_tanchuang");
        //立绘
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
              (UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        //组战图
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
               (UIAtlasManager.Instance.GetABName("uispr_uiroleinfo"), "img_zuzhan__tuqi");
        //宗门图
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
               (UIAtlasManager.Instance.GetABName("uispr_uiroleinfo"), "img_zuzhan__tuqi");
        //组队图
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
               (UIAtlasManager.Instance.GetABName("uispr_uiroleinfo"), "img_zuzhan__tuqi");
        //奖
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
               (UIAtlasManager.Instance.GetABName("uispr_uiroleinfo"), "img_zuzhan__tuqi");
        //切磋
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
               (UIAtlasManager.Instance.GetABName("uispr_uiroleinfo"), "btn_96");
        //交易
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
               (UIAtlasManager.Instance.GetABName("uispr_uiroleinfo"), "btn_96");
        //添加好友
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
               (UIAtlasManager.Instance.GetABName("uispr_uiroleinfo"), "btn_96");
        //观战
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
               (UIAtlasManager.Instance.GetABName("uispr_uiroleinfo"), "btn_96");
        //入会
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
               (UIAtlasManager.Instance.GetABName("uispr_uiroleinfo"), "btn_96");
        //加入黑名单
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
               (UIAtlasManager.Instance.GetABName("uispr_uiroleinfo"), "btn_96");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
               (UIAtlasManager.Instance.GetABName("uispr_uiroleinfo"), "btn_96");
        //头像底板
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
               (UIAtlasManager.Instance.GetABName("uispr_uiroleinfo"), "img_zhuangshi_paihangbang2");
        //头像
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
               (UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        //组战图
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
               (UIAtlasManager.Instance.GetABName("uispr_uiroleinfo"), "img_zuzhan__tuqi");
        //切磋
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
               (UIAtlasManager.Instance.GetABName("uispr_uiroleinfo"), "btn_96");
        //交易
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle
               (UIAtlasManager.Instance.GetABName("uispr_uiroleinfo"), "btn_96");
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<NewEmail_GetNewFriendRoleInfo.response>(OnGetNewFriendRoleInfo);

        // The message and invite buttons are hidden although their click handlers are still
        // attached. The PK button shows only when the caller set isPK.
        GameObjectEx.SetActiveEx(m_Ctrl.btnPk, m_Param.isPK);
        GameObjectEx.SetActiveEx(m_Ctrl.btnMsg, false);
        m_Ctrl.btnMsg.onClick.AddListener(OnClickSendMsg);
        GameObjectEx.SetActiveEx(m_Ctrl.btnInvite, false);
        m_Ctrl.btnInvite.onClick.AddListener(OnClickInvite);

        m_Ctrl.btnPk.onClick.AddListener(OnClickPk);
        m_Ctrl.btnJion.onClick.AddListener(OnClickJion);
        // IsFriend returns true when the rid is absent from the friend list, so this button shows
        // only for roles not already listed.
        GameObjectEx.SetActiveEx(m_Ctrl.btnFriend, IsFriend());
        m_Ctrl.btnFriend.onClick.AddListener(OnClickFriend);
        m_Ctrl.btnTrading.onClick.AddListener(OnClickTrading);
        m_Ctrl.btnWatch.onClick.AddListener(OnClickWatch);
        m_Ctrl.btnGuild.onClick.AddListener(OnClickGuild);

        m_Ctrl.btnBlacklist.onClick.AddListener(OnBlacklist);
    }

    private void OnClickSendMsg()
    {
    }
    private void OnClickInvite()
    {
        ClientSendProtocolMsg.SendTeamInvite(m_Param.role.rid);
        CloseSelf();
    }
    private void OnClickPk()
    {
        ClientSendProtocolMsg.SendBattleCreatePvP(m_Param.role.rid);
        CloseSelf();
    }

    private void OnClickJion()
    {
        ClientSendProtocolMsg.SendTeamApplyJoinTeam(m_Param.role.rid);
        CloseSelf();
    }

    private void OnClickTrading()
    {
        ClientSendProtocolMsg.SendTradeRequest(m_Param.role.rid);
        CloseSelf();
    }
    private void OnClickFriend()
    {
        ClientSendProtocolMsg.SendNewFrendRequest(m_Param.role.rid, false);
        CloseSelf();
    }
    private void OnClickWatch()
    {
        ClientSendProtocolMsg.SendBattleWatch(m_Param.role.rid);
        CloseSelf();
    }
    private void OnClickGuild()
    {
        ClientSendProtocolMsg.SendInviteGuild(m_Param.role.rid);
        CloseSelf();
    }

    /// <summary>
    /// Sends action code 1 when isBlack is true and 2 otherwise, then closes. Role.blackRidList is
    /// not changed here.
    /// </summary>
    private void OnBlacklist()
    {
        if (isBlack)
        {
            ClientSendProtocolMsg.SendNewBlackListManage(m_Param.role.rid,1);
        }
        else
        {
            ClientSendProtocolMsg.SendNewBlackListManage(m_Param.role.rid, 2);
        }
        CloseSelf();
    }

    protected override void OnInit()
    {
        base.OnInit();

        // Join is offered only when the target is in a team (teamIndex above 0), the local role is
        // in none (teamIndex 0) and isPK is set. For example, target teamIndex 3, own 0 and isPK
        // true shows it, while own teamIndex 2 hides it.
        GameObjectEx.SetActiveEx(m_Ctrl.btnJion, m_Param.role.teamIndex > 0 && Singleton<Role>.Instance.roleAttr.teamIndex == 0 && m_Param.isPK);
        // Watch shows only for status exactly 1, and the guild button is hidden here.
        GameObjectEx.SetActiveEx(m_Ctrl.btnWatch, m_Param.role.status == 1L);
        GameObjectEx.SetActiveEx(m_Ctrl.btnGuild, false);

        m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(m_Param.role.headId);
        m_Ctrl.txtName.text = m_Param.role.name;
        // The localized format string receives trans as its first argument and level as its
        // second.
        m_Ctrl.txtLv.text = string.Format(LanguageUtil.GetLanguageMsgByID(31007L), m_Param.role.trans, m_Param.role.level);
        // For rid 1001 this produces the text ID:1001.
        m_Ctrl.txtID.text = string.Format("ID:{0}",m_Param.role.rid);
        // A null or empty guild name falls back to a localized text.
        if (!string.IsNullOrEmpty(m_Param.role.guildName))
        {
            m_Ctrl.txtDetail.text = m_Param.role.guildName;
        }
        else
        {
            m_Ctrl.txtDetail.text = LanguageUtil.GetLanguageMsgByID(10000244L);
        }

        ClientSendProtocolMsg.SendGetNewFriendRoleInfo(m_Param.role.rid);
    }
    /// <summary>
    /// Scans every entry of the friend dictionary comparing rid values. It returns false on the
    /// first match and true when none match, including when the dictionary is empty.
    /// </summary>
    private bool IsFriend()
    {
        foreach (KeyValuePair<long, RoleAttr> item in Singleton<Friend>.Instance.m_FirendList)
        {
            if (item.Value.rid == m_Param.role.rid)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Same scan over Role.blackRidList: it returns false when the rid is found and true when it is
    /// absent or the list is empty.
    /// </summary>
    private bool isInBlack()
    {
        foreach (BlackListData item in Role.blackRidList)
        {
            if (m_Param.role.rid == item.rid)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The reply's headId is narrowed from long to int before the sprite lookup.
    /// </summary>
    private void OnGetNewFriendRoleInfo(NewEmail_GetNewFriendRoleInfo.response response)
    {
        m_Ctrl.imghead.sprite = UITool.GetMail((int)response.headId);
        m_Ctrl.txtAllName.text = response.name;
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<NewEmail_GetNewFriendRoleInfo.response>(OnGetNewFriendRoleInfo);
    }
}

/// <summary>
/// Plain data holder for a role's id, team, status, appearance and display fields, plus extra NPC
/// fields. It has no behavior of its own.
/// </summary>
public class NewRoleInfo
{
    public long rid;
    public long teamIndex;
    public long status;
    public long headId;
    public string name;
    public long trans;
    public long level;
    public string guildName;
    public long roleType;
    public long imageId;
    //宠物 刷新 生成特殊npc
    public bool isPetNpc;
    public long npcExtraType;
    public long npcExtraId;
}
