/*
 * Fills one skill slot. Updata builds a fresh UICommonSkillScreen on the slot's skill widget and
 * adds pet data when both a skill and a pet are given. It then shows the type markers that match
 * the skill and shows the lock overlay when the caller asks for it.
 */
using Spine;
using UnityEngine;
using UnityEngine.UI;

public class UIBillboardNewSkillScreen : SubScreenBase
{
    /// <summary> ctrl对象 </summary>
    private UIBillboardNewSkillCtrl m_Ctrl;

    private bool isLock = false;
    //------------生命周期---------------

    /// <summary>
    /// 构造函数
    /// </summary>
    public UIBillboardNewSkillScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBillboardNewSkillCtrl;


    }

    public void Updata(Data.SkillDefine skill, int level, SprotoType.PetInfo Pet, int PetIndex, int index, bool _isLock = false)
    {

        isLock = _isLock;
        var screenParam = new UICommonSkillScreenParameter(skill, level);
        var uiCommonSkillScreen = new UICommonSkillScreen(m_Ctrl.skillCtrl, screenParam);
        uiCommonSkillScreen.Init();
        if (skill != null && Pet != null)
        {
            uiCommonSkillScreen.SetPet(level, Pet.petIndex, skill.ID, 0, false);
        }

        if (skill != null)
        {
            // imgs needs at least three entries: 0 shows for an active skill, 1 for a passive one,
            // and 2 shows independently when skillClass equals PetActiveSkill; a null skill hides
            // all three.
            m_Ctrl.imgs[0].SetActiveEx(!skill.isPassive);
            m_Ctrl.imgs[1].SetActiveEx(skill.isPassive);
            m_Ctrl.imgs[2].SetActiveEx(skill.skillClass == (int)SkillClassEnum.PetActiveSkill);
        }
        else
        {
            m_Ctrl.imgs[0].SetActiveEx(false);
            m_Ctrl.imgs[1].SetActiveEx(false);
            m_Ctrl.imgs[2].SetActiveEx(false);
        }
        m_Ctrl.imgLock.SetActiveEx(isLock);
    }
}
