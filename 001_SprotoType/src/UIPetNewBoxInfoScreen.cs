/*
 * Turns a pet's skills into numbered display slots and draws them in a recycling ReuseLayout of
 * UIPetSkillItemScreen cells, next to a detail sub-screen that receives the same pet. ShowInfo
 * rebuilds the shared mapping state (skillDefines, skilPoss, noskillPos, lockSkill), and OnUpdata
 * reads it whenever the layout draws a cell. Swapping runs through EventManager:
 * OnPetSkillStartMove enters or leaves swap mode, then two OnPetSkillMove events choose a source
 * and a target before a position change is sent. Under the config's newPetSkillRule the slots
 * follow server positions directly; otherwise two fixed skills take the first two slots.
 */
using System;
using Data;

using System.Collections.Generic;

using UnityEngine;

using SprotoType;

using UnityEngine.EventSystems;

using UnityEngine.Events;

using UnityEngine.UI;



public class UIPetNewBoxInfoScreen : SubScreenBase

{
    private UIPetNewBoxInfoCtrl m_Ctrl;

    private SprotoType.PetInfo Pet;

    private int PetIndex;

    private Role role;

    /// <summary>
    /// Number of trailing cells drawn past the lock limit, read from PetLogic and reset to 0 for
    /// each pet.
    /// </summary>
    private int lockSkill;

    private UIPetNewBoxInfoXQScreen newBoxInfoXQScreen;

    /// <summary>
    /// posIndex, petIndex and moveSkill record the first move of a pending swap; moveSkill -1 means
    /// the next move event starts a new selection.
    /// </summary>
    private int posIndex;
    private int petIndex;
    /// <summary>
    /// One entry per cell: the fixed and learned skill definitions, then one null for each skill
    /// still learnable; its Count becomes the cell count.
    /// </summary>
    private List<Data.SkillDefine> skillDefines = new List<Data.SkillDefine>();
    /// <summary>
    /// Keys are slots numbered from 1 (cell index + 1); values index pet.skills, or are -1 for the
    /// fixed old-rule slots.
    /// </summary>
    private Dictionary<int, int> skilPoss = new Dictionary<int, int>();//下标是位置，值是下标
    private List<int> noskillPos = new List<int>();

    private int moveSkill = -1;

    private Image selectimg;

    public UIPetNewBoxInfoScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)

    {

    }

    /// <summary>
    /// m_Ctrl is cast before InitEvent and InitScreen, which both read it. The swap controls start
    /// idle, and tog1 is switched on only after its listener is attached.
    /// </summary>
    protected override void OnInit()

    {

        base.OnInit();

        m_Ctrl = ctrl as UIPetNewBoxInfoCtrl;

        m_Ctrl.imgSkill.SetActiveEx(false);

        m_Ctrl.btnQuXiao.SetActiveEx(false);

        m_Ctrl.btnJiaoHuan.SetActiveEx(true);

        InitEvent();

        InitScreen();

        m_Ctrl.tog1.NewIsOn = true;

    }



    private void InitEvent()

    {

        // Both handlers are removed in OnDestroy; without that, a destroyed screen would keep
        // receiving these events.
        EventManager.OnPetSkillStartMove.AddEventListener(OnPetSkillStartMove);

        EventManager.OnPetSkillMove.AddEventListener(OnPetSkillMove);



        // Only a toggle turning on changes the mode; turning off is ignored.
        m_Ctrl.tog1.onValueChanged.AddListener((v) =>

        {

            if (v)

            {

                SetMode(1);

            }

        });

        m_Ctrl.tog2.onValueChanged.AddListener((v) =>

        {

            if (v)

            {

                SetMode(2);

            }

        });



        m_Ctrl.btnQuXiao.onClick.AddListener(() => 

        {

            OnPetSkillStartMove(false);

        });



        m_Ctrl.btnJiaoHuan.onClick.AddListener(() => 

        {

            OnPetSkillStartMove(true);

        });
    }



    /// <summary>
    /// The detail sub-screen is created once. The list starts with zero cells; ShowInfo sets the
    /// real count, and the layout fills each cell through OnUpdata.
    /// </summary>
    private void InitScreen()

    {

        if (newBoxInfoXQScreen == null)

        {

            newBoxInfoXQScreen = ctrl.parentScreen.CreateSubScreen<UIPetNewBoxInfoXQScreen>(m_Ctrl.xQCtrl, null);

        }

        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIPetSkillItemScreen);

        m_Ctrl.reuseLayout.onUpdateCell = OnUpdata;

        m_Ctrl.reuseLayout.cellCount = 0;

    }



    /// <summary>
    /// Mode 1 shows objJn and mode 2 shows objXq; any other value hides both.
    /// </summary>
    private void SetMode(int mode)

    {

        m_Ctrl.objJn.SetActive(mode == 1);

        m_Ctrl.objXq.SetActive(mode == 2);

    }



    /// <summary>
    /// When the pet has the same petIndex as the one shown, the existing cells are redrawn in
    /// place. Any other pet, or null, cancels a pending swap and rebuilds the list. A null pet
    /// shows eight empty cells and resets the detail sub-screen.
    /// </summary>
    public void ShowInfo(SprotoType.PetInfo pet = null, Role _role = null, int petNum = 0)

    {

        bool isSame = false;

        if (Pet != null&&pet!=null&&Pet.petIndex== pet.petIndex)

        {

            isSame = true;

        }

        else

        {

            OnPetSkillStartMove(false);

        }



        Pet = pet;

        role = _role;

        PetIndex = petNum;

        if (pet != null)

        {

            skillDefines.Clear();

            skilPoss.Clear();

            noskillPos.Clear();

            lockSkill = 0;

            // With no skills, skillDefines stays empty, so the list gets zero cells.
            if (pet.HasSkills)

            {

                if (Common.m_Configs.GetConfig().newPetSkillRule)

                {

                    // Cells are the learned skills followed by leftStudyNum empty entries. A skill
                    // with a positive skillPos claims that slot; the others wait in noskillPos.
                    int leftStudyNum = Singleton<PetLogic>.Instance.GetPetLeftStudySkillNum(Pet);

                    lockSkill = Singleton<PetLogic>.Instance.GetPetLockSkill(Pet);

                    for (int i = 0; i < pet.skills.Count + leftStudyNum; i++)

                    {

                        if (i < pet.skills.Count)

                        {

                            Data.SkillDefine skillDefine = Common.m_Configs.GetSkillByID(pet.skills[i].skillId);

                            skillDefines.Add(skillDefine);

                            if (pet.skills[i].HasSkillPos)

                            {

                                if (pet.skills[i].skillPos > 0)

                                {

                                    // If two skills share a skillPos, the later skill replaces the
                                    // earlier one in the map.
                                    skilPoss[(int)pet.skills[i].skillPos] = i;

                                }

                                else

                                {

                                    noskillPos.Add(i);

                                }

                            }

                            else

                            {

                                noskillPos.Add(i);

                            }

                        }

                        else

                        {

                            skillDefines.Add(null);

                        }

                    }

                }

                else

                {

                    // Old rule: two fixed configured skills fill cells 0 and 1 and map to slots 1
                    // and 2 with -1.
                    Data.SkillDefine profButton1 = Common.m_Configs.GetSkillByID(8000);

                    skillDefines.Add(profButton1);

                    skilPoss[1] = -1;



                    Data.SkillDefine profButton8 = Common.m_Configs.GetSkillByID(9000);

                    skillDefines.Add(profButton8);

                    skilPoss[2] = -1;

                    int leftStudyNum = Singleton<PetLogic>.Instance.GetPetLeftStudySkillNum(Pet);

                    lockSkill = Singleton<PetLogic>.Instance.GetPetLockSkill(Pet);

                    for (int i = 0; i < pet.skills.Count + leftStudyNum; i++)

                    {

                        if (i < pet.skills.Count)

                        {

                            Data.SkillDefine skillDefine = Common.m_Configs.GetSkillByID(pet.skills[i].skillId);

                            skillDefines.Add(skillDefine);

                            if (pet.skills[i].HasSkillPos)

                            {

                                if (pet.skills[i].skillPos > 0)

                                {

                                    // Server positions are shifted by 2 past the fixed slots, so
                                    // skillPos 1 becomes slot 3; OnPetSkillMove subtracts the 2
                                    // again when sending.
                                    skilPoss[(int)pet.skills[i].skillPos + 2] = i;

                                }

                                else

                                {

                                    noskillPos.Add(i);

                                }

                            }

                            else

                            {

                                noskillPos.Add(i);

                            }

                        }

                        else

                        {

                            skillDefines.Add(null);

                        }

                    }

                }



            }

            //补齐noskillPos

            for (int i = 0; i < noskillPos.Count; i++)

            {

                // Each unpositioned skill takes the lowest free slot from 1 to skillDefines.Count.
                // Example under the new rule: A (pos 2), B (no pos), C (pos 0) and one learnable
                // skill give Count 4, map {2:0} and noskillPos [1,2]. B takes slot 1, C takes slot
                // 3, and slot 4 stays empty. A skill that finds no free slot stays unmapped.
                for (int j = 0; j < skillDefines.Count; j++)

                {

                    if (!skilPoss.ContainsKey(j + 1))

                    {

                        skilPoss[j + 1] = noskillPos[i];

                        break;

                    }

                }

            }

            m_Ctrl.reuseLayout.cellCount = skillDefines.Count;

            if (!isSame)

            {

                m_Ctrl.reuseLayout.Rebuild(true, false, false, false);



            }

            else if (m_Ctrl.reuseLayout.subScreenList != null)

            {

                //刷新cell内容

                for (int i = 0; i < m_Ctrl.reuseLayout.subScreenList.Count; i++)

                {

                    // Cells are reused here without Rebuild, so a pending swap selection survives
                    // the refresh.
                    OnUpdata(m_Ctrl.reuseLayout.subScreenList[i], i);

                }

            }

            if (newBoxInfoXQScreen != null)

            {

                newBoxInfoXQScreen.OnShowInfo(Pet);

            }

        }

        else

        {

            // Pet is null, so OnUpdata draws each of these eight cells empty.
            skillDefines.Clear();

            for (int i = 0; i < 8; i++)

            {

                skillDefines.Add(null);

            }

            m_Ctrl.reuseLayout.cellCount = skillDefines.Count;

            m_Ctrl.reuseLayout.Rebuild(true, false, false, false);

            if (newBoxInfoXQScreen != null)

            {

                newBoxInfoXQScreen.InitScreen();

            }

        }

    }

    /// <summary>
    /// While swapping, the highlight and cancel button are shown and the swap button is hidden. The
    /// flag is copied to the parent, which must be a UIPetPanelScreen, and every existing cell is
    /// told through QuXiao. Leaving swap mode clears the pending selection.
    /// </summary>
    private void OnPetSkillStartMove(bool swapping)
    {

        m_Ctrl.imgSkill.SetActiveEx(swapping);

        m_Ctrl.btnQuXiao.SetActiveEx(swapping);

        m_Ctrl.btnJiaoHuan.SetActiveEx(!swapping);

        ((ctrl.parentScreen as UIPetPanelScreen)).skillJiaoHuan = swapping;

        if (!swapping)

        {

            moveSkill = -1;

            posIndex = -1;
        }

        if (m_Ctrl.reuseLayout.subScreenList != null)

        {

            foreach (var item in m_Ctrl.reuseLayout.subScreenList)

            {

                (item as UIPetSkillItemScreen).QuXiao(swapping);

            }

        }

    }
    /// <summary>
    /// The first event with a _skilllist other than -1 records the source and shows its image; a -1
    /// at that point is ignored. The next event is the target: a change is sent only if both
    /// _skilllist and the slot differ from the source. Either way, the selection is then cleared
    /// and both images are hidden.
    /// </summary>
    private void OnPetSkillMove(int _skilllist, int _posIndex, int _petIndex, Image _img)
    {

        if (moveSkill == -1)

        {

            if (_skilllist != -1)

            {

                moveSkill = _skilllist;

                posIndex = _posIndex;

                petIndex = _petIndex;

                selectimg = _img;

                _img.SetActiveEx(true);

            }

        }

        else

        {

            if (moveSkill != _skilllist && posIndex != _posIndex)

            {

                //拖动和被拖动的位置不一样,发送位置调换协议

                if (Common.m_Configs.GetConfig().newPetSkillRule)

                {

                    ClientSendProtocolMsg.SendChangePetSkillPos(_posIndex, moveSkill + 1, petIndex, role.roleAttr.rid);

                }

                else

                {

                    // Removes the 2 fixed slots added in ShowInfo, so old-rule slot 5 is sent as
                    // position 3.
                    ClientSendProtocolMsg.SendChangePetSkillPos(_posIndex - 2, moveSkill + 1, petIndex, role.roleAttr.rid);

                }

            }

            moveSkill = -1;

            posIndex = -1;

            _img.SetActiveEx(false);

            if (selectimg != null)

            {

                selectimg.SetActiveEx(false);

            }

        }



    }

    /// <summary>
    /// index is the 0-based cell and its slot is index + 1. Each cell receives the definition, the
    /// level (1 when the slot is empty), whether skillType is 1, and the pet.skills index or -1.
    /// Cells in the last lockSkill positions get an extra true.
    /// </summary>
    private void OnUpdata(SubScreenBase subScreen, int index)

    {

        UIPetSkillItemScreen screen = subScreen as UIPetSkillItemScreen;

        int level = 1;

        bool mwSkill = false;

        if (Pet != null)

        {

            if (Common.m_Configs.GetConfig().newPetSkillRule)

            {

                // Example: Count 6 with lockSkill 2 sends the extra true for indices 4 and 5.
                if (index + lockSkill >= skillDefines.Count)

                {

                    screen.Updata(null, level, Pet, PetIndex, role, mwSkill, index, -1, true);



                }

                else

                {

                    // Definitions are fetched again by skill id because skillDefines follows
                    // pet.skills order, not slot order.
                    if (skilPoss.ContainsKey(index + 1))

                    {

                        if (Pet.skills.Count > skilPoss[index + 1])

                        {

                            level = (int)Pet.skills[skilPoss[index + 1]].skillLevel;



                            mwSkill = Pet.skills[skilPoss[index + 1]].skillType == 1;

                        }

                        if (Pet.skills.Count > skilPoss[index + 1])

                        {

                            Data.SkillDefine skillDefine = Common.m_Configs.GetSkillByID(Pet.skills[skilPoss[index + 1]].skillId);

                            if (skillDefine != null)

                            {

                                screen.Updata(skillDefine, level, Pet, PetIndex, role, mwSkill, index, skilPoss[index + 1]);

                            }

                            else

                            {

                                screen.Updata(null, level, Pet, PetIndex, role, mwSkill, index, skilPoss[index + 1]);

                            }

                        }

                        else

                        {

                            screen.Updata(null, level, Pet, PetIndex, role, mwSkill, index, skilPoss[index + 1]);

                        }

                    }

                    else

                    {

                        screen.Updata(null, level, Pet, PetIndex, role, mwSkill, index, -1);

                    }

                }

            }

            else

            {

                // Old rule: cells 0 and 1 show the fixed entries at the front of skillDefines
                // without reading pet.skills.
                if (index < 2)

                {

                    if (skilPoss.ContainsKey(index + 1))

                    {

                        screen.Updata(skillDefines[index], level, Pet, PetIndex, role, mwSkill, index);

                    }

                }

                else

                {

                    if (index + lockSkill >= skillDefines.Count)

                    {

                        screen.Updata(null, level, Pet, PetIndex, role, mwSkill, index, -1, true);



                    }

                    else

                    {

                        if (skilPoss.ContainsKey(index + 1))

                        {

                            if (Pet.skills.Count > skilPoss[index + 1])

                            {

                                level = (int)Pet.skills[skilPoss[index + 1]].skillLevel;



                                mwSkill = Pet.skills[skilPoss[index + 1]].skillType == 1;

                            }

                            if (Pet.skills.Count > skilPoss[index + 1])

                            {

                                Data.SkillDefine skillDefine = Common.m_Configs.GetSkillByID(Pet.skills[skilPoss[index + 1]].skillId);

                                if (skillDefine != null)

                                {

                                    screen.Updata(skillDefine, level, Pet, PetIndex, role, mwSkill, index, skilPoss[index + 1]);

                                }

                                else

                                {

                                    screen.Updata(null, level, Pet, PetIndex, role, mwSkill, index, skilPoss[index + 1]);

                                }

                            }

                            else

                            {

                                screen.Updata(null, level, Pet, PetIndex, role, mwSkill, index, skilPoss[index + 1]);

                            }

                        }

                        else

                        {

                            screen.Updata(null, level, Pet, PetIndex, role, mwSkill, index, -1);

                        }

                    }

                }

            }





        }

        else

        {

            screen.Updata(null, level, Pet, PetIndex, role, mwSkill, index);

        }



    }



    protected override void OnDestroy()

    {

        base.OnDestroy();

        EventManager.OnPetSkillStartMove.RemoveListener(OnPetSkillStartMove);

        EventManager.OnPetSkillMove.RemoveListener(OnPetSkillMove);

    }



}
