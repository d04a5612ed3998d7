/*
 * Displays one team member entry and responds to clicks on it. UpdateItem stores the TeamInfo,
 * then fills the icon, name, level and leader/AFK badges by one of three branches: partner, NPC or
 * player. OnInit attaches the click handler and OnDestroy detaches it. The click handler reads the
 * stored TeamInfo, so UpdateItem has to run before the first click.
 */
using Data;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class TeamItemScreen : SubScreenBase
{
    private TeamItemCtrl m_Ctrl;
    private SprotoType.TeamInfo teamInfo;
    public TeamItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        // The `as` cast gives null when the controller is not a TeamItemCtrl, and every later
        // m_Ctrl access would then throw.
        m_Ctrl = ctrl as TeamItemCtrl;
    }

    private void OnClickBtn()
    {
        // Every click broadcasts the selection. The member menu opens only for non-partner
        // entries, at the menu anchor's world position.
        EventManager.OnSelectTeamItem.BroadcastMessage(this);
        if (teamInfo.partnerInfo == null)
            SingletonMono<GameUIManager>.Instance.OpenUI<UITeamMenuScreen>(new UITeamMenuScreenParam(teamInfo.roleAttr, m_Ctrl.menuPos.position));
    }

    public void UpdateItem(SprotoType.TeamInfo _teamInfo, SprotoType.TeamInfo _partnerInfo)
    {
        teamInfo = _teamInfo;

        if (teamInfo.partnerInfo != null)
        {
            // Partner entries take their name and icon from the partner config found by partnerId.
            // The level comes from the separate _partnerInfo argument, which must then be
            // non-null.
            var partner = Common.m_Configs.GetPartnerByID((int)teamInfo.partnerInfo.partnerId);
            m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(partner.imageId);
            m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(partner.name);
            m_Ctrl.txtLv.text = StringUtil.GetRoleLevel(_partnerInfo.roleAttr);
        }
        else if (teamInfo.roleAttr.roleType == (int)RoleType.NPC)
        {
            var npc = Common.m_Configs.GetNpcByID(teamInfo.roleAttr.rid);
            m_Ctrl.txtName.text = DataManager.Instance.GetNpcNameById(npc.ID);
            m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(teamInfo.roleAttr.imageId);
        }
        else
        {
            m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(teamInfo.roleAttr.headId);
            m_Ctrl.txtName.text = teamInfo.roleAttr.name;
            m_Ctrl.txtLv.text = StringUtil.GetRoleLevel(teamInfo.roleAttr);
        }
        GameObjectEx.SetActiveEx(m_Ctrl.ImgLeader, teamInfo.roleAttr.teamStatus == (int)TeamStatus.LEADER);
        GameObjectEx.SetActiveEx(m_Ctrl.ImgAfk, teamInfo.roleAttr.teamStatus == (int)TeamStatus.AFK);
    }

    public void SetSelect(bool isSelect)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        m_Ctrl.btn.onClick.RemoveListener(OnClickBtn);
    }
}
