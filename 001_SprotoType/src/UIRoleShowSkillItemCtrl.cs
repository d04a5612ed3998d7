/*
 * Fills one skill cell. It looks up the skill config, then its battle config for the current
 * level, and shows icon, name, description and the maximum MP cost. The optional button opens a
 * detail screen.
 */
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIRoleShowSkillItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtDetail;
    public TextMeshProUGUI txtMp;
    public Button btn;
}

public class UIRoleShowSkillItemScreen : SubScreenBase
{
    private UIRoleShowSkillItemCtrl m_Ctrl;

    public UIRoleShowSkillItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIRoleShowSkillItemCtrl)ctrl;
    }

    public void UpdateItem(SkillInfo skillInfo, Role role)
    {
        Data.SkillDefine skillDef = Common.m_Configs.GetSkillByID(skillInfo.skillId);
        // The battle config key is skill ID × 1000 + level. For example, skill 12 at level 3 gives
        // 12003.
        Data.SkillBattleDefine skillBattleDef = Common.m_Configs.GetSkillBattleByID(skillDef.ID * 1000L + skillInfo.skillLevel);
        m_Ctrl.imgIcon.sprite = UITool.GetSkillSprite(skillDef.skillIcon);
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetSkillName(skillBattleDef);
        m_Ctrl.txtDetail.text = SingletonTemplate<DataManager>.Instance.GetSkillDes(skillBattleDef);
        m_Ctrl.txtMp.text = LanguageUtil.GetLanguageMsgByID(70335, skillBattleDef.costNum.max);
        // btn is optional, so cells without a button show only the data.
        if (m_Ctrl.btn != null)
        {
            // Cells are reused by the layout, so old handlers are cleared before the new skill's
            // handler is added.
            m_Ctrl.btn.onClick.RemoveAllListeners();
            m_Ctrl.btn.onClick.AddListener(() =>
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIBuJiScreen>(new UIBuJiScreenParameter(skillInfo.skillId, skillInfo.skillLevel, role, skillBattleDef.costNum.max));
            });
        }
    }
}
