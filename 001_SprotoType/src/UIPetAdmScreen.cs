/*
 * Shows the selected pet's skill slots and a stat breakdown, and sends inscription install and
 * item actions for that pet to the server. The screen follows the pet picked through the
 * OnClickPetHead event and keeps that pet, its index and the owning role in fields. The reuse
 * layout's cells read those same fields back through OnUpdateItem. SetRole should be called before
 * any install, item-detail or learning action, because those read role.roleAttr.rid. The listeners
 * added in InitEvent are removed in OnDestroy.
 */
using SprotoType;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIPetAdmCtrl : UISubCtrlBase
{
    /// <summary>
    /// Skill slot controls: slots 0 and 1 take two fixed config skills, and every later slot
    /// follows the pet's own skill list.
    /// </summary>
    public List<UICommonSkillCtrl> skills;
    public List<Button> addSkills;
    public ReuseLayout reuseLayout;  
    public TMPro.TextMeshProUGUI hp;
    public TMPro.TextMeshProUGUI atc;
    public TMPro.TextMeshProUGUI def;     
    public TMPro.TextMeshProUGUI aig;
}
public class UIPetAdmScreen : SubScreenBase
{
    UIPetAdmCtrl m_Ctrl;
    PetInfo Pet;
    int petIndex;
    Role role;
    public UIPetAdmScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetAdmCtrl;
        InitScreen();
        InitEvent();
    }
    void InitScreen()
    {
        // Each layout cell is built as a UIPetInscriptionScreen. The count stays 0 until a pet
        // with saved data is shown, so no cells exist before that.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIPetInscriptionScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 0;
    }
    void InitEvent()
    {
        EventManager.OnClickPetHead.AddEventListener(ShowInfo);
        EventManager.OnClickItemDetailsFunc.AddEventListener(OnClickItemDetailsFunc);
        EventManager.OnClickInstall.AddEventListener(OnClickInstall);

        // Every add-skill button opens the same learning screen. The lambda reads Pet, petIndex
        // and role through the instance when clicked, so it always uses the latest selection
        // rather than the values present at registration.
        for (int i = 0; i < m_Ctrl.addSkills.Count; i++)
        {
            m_Ctrl.addSkills[i].onClick.AddListener(() => 
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UILearningSkillsScreen>(new UILearningSkillsScreenParameter(Pet,petIndex,role),true);
            });
        }
    }
    /// <summary>
    /// A null pet clears every skill slot and stat text. A non-null pet becomes the current
    /// selection, and only the parts its data flags allow are refreshed.
    /// </summary>
    public void ShowInfo(PetInfo pet = null, GameObject select = null, int petNum = 0)
    {
        if (pet != null)
        {
            Pet = pet;
            petIndex = petNum;
            if (pet.HasSkills)
            {
                // The first two slots always get fixed config skills, and the pet's learned skills
                // start at slot 2. For example, with 6 slots and 3 learned skills, slots 2-4 show
                // those skills at their levels and slot 5 is passed null with the flag set to
                // true.
                Data.SkillDefine skill = Common.m_Configs.GetSkillByID(8000);
                ShowSkill(skill, 0, false);
                Data.SkillDefine skill1 = Common.m_Configs.GetSkillByID(9000);
                ShowSkill(skill1, 1, false);
                for (int k = 0; k < m_Ctrl.skills.Count - 2; k++)
                {
                    if (k < pet.skills.Count)
                    {
                        Data.SkillDefine skills = Common.m_Configs.GetSkillByID(pet.skills[k].skillId);
                        ShowSkill(skills, k + 2, false, (int)pet.skills[k].skillLevel);
                    }
                    else
                    {
                        ShowSkill(null, k + 2, true);
                    }
                }
            }
            if(pet.HasZfSave)
            {

                // The layout gets a fixed 10 cells, each filled through OnUpdateItem from the
                // current Pet.
                m_Ctrl.reuseLayout.cellCount = 10;
                m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
                long hp1, atc1, def1, aig1;
                long erXianHp, erXianAtc, erXianDef, erXianAig;
                erXianHp = 0;
                erXianAtc = 0;
                erXianDef = 0;
                erXianAig = 0;
                // The fixes from all saved entries are summed per stat. A null zfSave list leaves
                // every sum at 0, so the base value equals the pet's full stat.
                if (pet.zfSave != null)
                {
                    for (int i = 0; i < pet.zfSave.Count; i++)
                    {
                        if (pet.zfSave[i].hpMaxFix != 0)
                        {
                            erXianHp += pet.zfSave[i].hpMaxFix;
                        }
                        if (pet.zfSave[i].physicalAttackFix != 0)
                        {
                            erXianAtc += pet.zfSave[i].physicalAttackFix;
                        }
                        if (pet.zfSave[i].physicalDefenseFix != 0)
                        {
                            erXianDef += pet.zfSave[i].physicalDefenseFix;
                        }
                        if (pet.zfSave[i].agileFix != 0)
                        {
                            erXianAig += pet.zfSave[i].agileFix;
                        }
                    }
                }
                
                // The base value is the pet's total minus the summed fixes. For example, hpMax
                // 1200 with entries fixing 100 and 50 gives the text "1050 + (150)", with the
                // bonus colored.
                hp1 = pet.hpMax - erXianHp;
                atc1 = pet.physicalAttack - erXianAtc;
                def1 = pet.physicalDefense - erXianDef;
                aig1 = pet.agile - erXianAig;
                m_Ctrl.hp.text = hp1 + " + (<color=#00d8ff>"+ erXianHp + "</color>)";
                m_Ctrl.atc.text = atc1 + " + (<color=#FF0000>" + erXianAtc + "</color>)";
                m_Ctrl.def.text = def1 + " + (<color=#36ff00>" + erXianDef + "</color>)";
                m_Ctrl.aig.text = aig1 + " + (<color=#fff000>" + erXianAig + "</color>)";
            }
            
        }
        else
        {
            // With no pet, every slot is cleared with the flag false and all four stat labels are
            // blanked.
            for (int i = 0; i < m_Ctrl.skills.Count; i++)
            {
                ShowSkill(null, i, false);
            }
            m_Ctrl.hp.text = "";
            m_Ctrl.atc.text = "";
            m_Ctrl.def.text = "";
            m_Ctrl.aig.text = "";
        }
    }

    private void ShowSkill(Data.SkillDefine _skill, int index,bool b,int skillLevel = 1)
    {
    }

    /// <summary>
    /// The layout calls this for each visible cell. The cell receives the current pet, its cell
    /// index and the role.
    /// </summary>
    void OnUpdateItem(SubScreenBase subScreenBase,int index)
    {

        UIPetInscriptionScreen itemScreen = subScreenBase as UIPetInscriptionScreen;
        itemScreen.Updata(Pet,index, role);
    }

    void OnClickInstall(long itemIndex)
    {
        // Install and item-detail clicks send the same pet request and differ only in the action
        // code: 3 here, 4 below.
        ClientSendProtocolMsg.SendHandlePet(petIndex, 3, itemIndex, role.roleAttr.rid);
    }
    void OnClickItemDetailsFunc(long itemId, long funcId, long itemIndex,int itemNum)
    {
        ClientSendProtocolMsg.SendHandlePet(petIndex, 4, itemIndex, role.roleAttr.rid);
    }
    /// <summary>
    /// Re-runs ShowInfo with the stored pet so the view refreshes for the new role. If no pet has
    /// been selected yet, this clears the view.
    /// </summary>
    public void SetRole(Role _role)
    {
        role = _role;

        ShowInfo(Pet,null, petIndex);
    }

    /// <summary>
    /// Unsubscribes from the global events so a destroyed screen no longer receives pet clicks or
    /// install requests.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnClickPetHead.RemoveListener(ShowInfo);
        EventManager.OnClickItemDetailsFunc.RemoveListener(OnClickItemDetailsFunc);
        EventManager.OnClickInstall.RemoveListener(OnClickInstall);

    }
}
