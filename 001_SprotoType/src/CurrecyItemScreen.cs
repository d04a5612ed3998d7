/*
 * Shows one currency amount from a role's attributes, with the currency picked by the controller's
 * type. On init the role comes from the parent UICurrencyScreen when there is one, and falls back
 * to Role.Instance if that gives null. SetRole swaps the role later and redraws the amount. The
 * button handler acts only while the state machine is in the Gaming state, and only the Diamond
 * type opens anything.
 */
using Framework;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CurrecyItemCtrl : UISubCtrlBase {
    public Image imgIcon;
    public Image imgAdd;
    public TextMeshProUGUI txtNum;
    public Button btn;
    public ECurrecyType type;
}

public class CurrecyItemScreen : SubScreenBase {
    private CurrecyItemCtrl m_Ctrl;
    /// <summary>
    /// SetCurrecy reads this field, and both OnInit and SetRole replace it.
    /// </summary>
    private Role role = Role.Instance; //如果传入组队角色数据则更新为对应组队角色的货币数据

    public CurrecyItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter) {
        m_Ctrl = ctrl as CurrecyItemCtrl;
        // Bound in the constructor, so the listener is added once per screen instance, not on each
        // init.
        m_Ctrl.btn.onClick.AddListener(OnClickAdd);
    }

    protected override void OnInit() {
        base.OnInit();
        var parent = ctrl.parentScreen as UICurrencyScreen;
        if (parent != null) {
            role = parent.role;
        }

        // The parent's role may itself be null, so this guard keeps SetCurrecy from dereferencing
        // a null role.
        if (role == null) {
            role = Role.Instance;
        }

        SetCurrecy();
    }

    private void SetCurrecy() {
        // Types without a case here, such as JieRi or Mowang, leave the text as it was.
        switch (m_Ctrl.type) {
            case ECurrecyType.Stone:
                m_Ctrl.txtNum.text = StringUtil.ConvetCurrency(role.roleAttr.stone);
                break;
            case ECurrecyType.Diamond:
                m_Ctrl.txtNum.text = StringUtil.ConvetCurrency(role.roleAttr.denar);
                break;
            case ECurrecyType.Medal:
                m_Ctrl.txtNum.text = StringUtil.ConvetCurrency(role.roleAttr.lockDenar);
                break;
            case ECurrecyType.OnLine:
                m_Ctrl.txtNum.text = StringUtil.ConvetCurrency(role.roleAttr.gold);
                break;
            case ECurrecyType.Active:
                // Unlike the other cases, the active amount is computed by NetDataManager from the
                // attributes rather than read from a single field.
                m_Ctrl.txtNum.text =
                    StringUtil.ConvetCurrency(NetDataManager.Instance.GetRoleActiveTime(role.roleAttr));
                break;
            case ECurrecyType.Score:
                m_Ctrl.txtNum.text = StringUtil.ConvetCurrency(role.roleAttr.springCount); //本服积分
                break;
        }
    }

    public void SetRole(Role _role) {
        role = _role;
        SetCurrecy();
    }

    //点击货币装饰按钮
    private void OnClickAdd() {
        if (StateMachine.Instance.CurrentState.GetStateId != (int)SceneState.Gaming) {
            return;
        }

        switch (m_Ctrl.type) {
            case ECurrecyType.Diamond:
                // The pay screen opens only if it is not already open, so repeated clicks don't
                // stack copies.
                if (SingletonMono<GameUIManager>.Instance.GetUI<UINewStonePayScreen>() == null) {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UINewStonePayScreen>(null, true);
                }

                break;
            case ECurrecyType.OnLine:
                break;
            case ECurrecyType.Stone:
                break;
            case ECurrecyType.JieRi:
                break;
            case ECurrecyType.Mowang:
                break;
            case ECurrecyType.JieRiScores:
                break;
            case ECurrecyType.ScorePicecee:
                break;
            case ECurrecyType.Medal:
                break;
            case ECurrecyType.ScoreMowang:
                break;
            case ECurrecyType.Active:
                break;
            case ECurrecyType.Score:
                break;
        }

        // Logged on every click that passes the state check, whatever the type.
        Debug.Log(" OnClickAdd ");
    }
}
