/*
 * Shows one role in the battle team list: its head icon and name, a highlight for the logged-in
 * role, and a marker once that role's battle command has been sent. OnInit clears every marker and
 * hooks the button. Updata fills the slot from role data. Clicks are handed to the parent
 * UIBattleTeamScreen. SetStage switches between the visual states, and its Select case runs the
 * click path instead.
 */
using UnityEngine;

public class UIBattleTeamItemScreen : SubScreenBase
{
    private UIBattleTeamItemCtrl m_Ctrl;
    /// <summary>
    /// Role shown in this slot; it is passed to the parent on click.
    /// </summary>
    public long m_rid = 0;
    public int m_battleNo;
    public UIBattleTeamItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        this.m_Ctrl = this.ctrl as UIBattleTeamItemCtrl;
        GameObjectEx.SetActiveEx(this.m_Ctrl.select, false);
        GameObjectEx.SetActiveEx(this.m_Ctrl.gou, false);
        GameObjectEx.SetActiveEx(this.m_Ctrl.die, false);
        this.m_Ctrl.grey.UnApply();
        this.m_Ctrl.btn.onClick.RemoveAllListeners();
        this.m_Ctrl.btn.onClick.AddListener(this.OnClick);
    }

    /// <summary>
    /// Looks the role up twice through MultiDataMgr&lt;Role&gt;.GetEx, once for the icon and once
    /// for the name. This method turns the highlight on for the logged-in role but never turns it
    /// off.
    /// </summary>
    public void Updata(long _rid, int _battleNo)
    {
        m_rid = _rid;
        m_battleNo = _battleNo;
        this.m_Ctrl.icon.sprite = UITool.GetHeadSprite(MultiDataMgr<Role>.GetEx(_rid).roleAttr.headId);
        this.m_Ctrl.txtName.text = MultiDataMgr<Role>.GetEx(_rid).roleAttr.name;
        if (_rid == Role.curLoginRid)
        {
            this.OnSelect(true);
        }
        bool cmdNotSent = true;
        // The slot switches to the Atc state only when the command for this battle number has been
        // sent. Otherwise the current stage is left unchanged.
        if (Singleton<BattleLogic>.Instance.checkRolePetHasSendCmd(this.m_battleNo))
        {
            cmdNotSent = false;
        }
        if (!cmdNotSent)
        {
            this.SetStage(BattleTeamType.Atc);
        }
    }
    private void OnClick()
    {
        // The parent screen must be a UIBattleTeamScreen for the click to reach OnClickHead, which
        // gets the role id, the parent and this slot.
        UIBattleTeamScreen uIBattleTeamScreen = this.ctrl.parentScreen as UIBattleTeamScreen;
        uIBattleTeamScreen.OnClickHead(this.m_rid, uIBattleTeamScreen, this);
    }
    public void OnSelect(bool selected)
    {
        GameObjectEx.SetActiveEx(this.m_Ctrl.select, selected);
    }

    public void SetStage(BattleTeamType type)
    {
        // None clears both markers and the grey effect. Atc and Die each show their own marker and
        // apply grey. Select changes nothing visible itself and triggers the click instead.
        switch (type)
        {
            case BattleTeamType.None:
                GameObjectEx.SetActiveEx(this.m_Ctrl.gou, false);
                GameObjectEx.SetActiveEx(this.m_Ctrl.die, false);
                this.m_Ctrl.grey.UnApply();
                break;
            case BattleTeamType.Atc:
                GameObjectEx.SetActiveEx(this.m_Ctrl.gou, true);
                GameObjectEx.SetActiveEx(this.m_Ctrl.die, false);
                this.m_Ctrl.grey.Apply();
                break;
            case BattleTeamType.Die:
                GameObjectEx.SetActiveEx(this.m_Ctrl.gou, false);
                GameObjectEx.SetActiveEx(this.m_Ctrl.die, true);
                this.m_Ctrl.grey.Apply();
                break;
            case BattleTeamType.Select:
                this.OnClick();
                break;
        }
    }
}
