/*
 * Defines a team panel entry. TeamPanelItemCtrl holds the Inspector references, and
 * TeamPanelItemScreen fills them and handles their input. UpdateItem stores the TeamInfo and fills
 * the icon, name, level and leader/AFK badges for a partner, NPC or player. A click broadcasts
 * OnSelectMember and, for non-partners, also opens the member menu. Listeners are added in OnInit
 * and removed in OnDestroy.
 */
using Data;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class TeamPanelItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public TMPro.TextMeshProUGUI txtName;
    public TMPro.TextMeshProUGUI txtLv;
    public Image ImgLeader;
    public Image ImgAfk;
    public Button btn;
    public Transform menuPos;
}

public class TeamPanelItemScreen : SubScreenBase
{

    private TeamPanelItemCtrl m_Ctrl;
    private SprotoType.TeamInfo teamInfo;
    public TeamPanelItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        // The sub-controller must be a TeamPanelItemCtrl. Otherwise m_Ctrl is null and the first
        // access throws.
        m_Ctrl = ctrl as TeamPanelItemCtrl;
    }

    private void OnClickBtn()
    {
        EventManager.OnSelectMember.BroadcastMessage(this);
        // Partner entries only broadcast. Players and NPCs also get the menu, opened at menuPos's
        // world position.
        if (teamInfo.partnerInfo == null)
            SingletonMono<GameUIManager>.Instance.OpenUI<UITeamMenuScreen>(new UITeamMenuScreenParam(teamInfo.roleAttr,m_Ctrl.menuPos.position));
    }

    public void UpdateItem(SprotoType.TeamInfo _teamInfo, SprotoType.TeamInfo _partnerInfo)
    {
        teamInfo = _teamInfo;
        
        if (teamInfo.partnerInfo != null)
        {
            // Here the partner icon comes from GetPartnerSprite with the config headId. The level
            // comes from _partnerInfo, which must be non-null on this path.
            var partner = Common.m_Configs.GetPartnerByID((int)teamInfo.partnerInfo.partnerId);
            m_Ctrl.imgIcon.sprite = UITool.GetPartnerSprite(partner.headId);
            m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(partner.name);
            m_Ctrl.txtLv.text = StringUtil.GetRoleLevel(_partnerInfo.roleAttr);
        }
        else if (teamInfo.roleAttr.roleType == (long)RoleType.NPC)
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
        // The badges follow roleAttr.teamStatus in every branch, including partners.
        GameObjectEx.SetActiveEx(m_Ctrl.ImgLeader,teamInfo.roleAttr.teamStatus == (int)TeamStatus.LEADER);
        GameObjectEx.SetActiveEx(m_Ctrl.ImgAfk,teamInfo.roleAttr.teamStatus == (int)TeamStatus.AFK);
    }

    public void SetSelect(bool isSelect)
    {
        
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Pairs with the RemoveListener in OnDestroy, which uses the same method group so the same
        // handler is removed.
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        m_Ctrl.btn.onClick.RemoveListener(OnClickBtn);
    }
}
