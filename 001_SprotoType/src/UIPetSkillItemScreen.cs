/*
 * Draws one numbered skill slot in a pet's skill panel and routes its clicks. Updata stores the
 * slot's skill, level, pet, role and flags and looks up the parent UIPetPanelScreen. That screen's
 * skillJiaoHuan flag then decides what a click does: in that mode a click on an unlocked slot
 * broadcasts OnPetSkillMove. Otherwise a click opens the learning screen for an empty slot or the
 * skill detail panel for a filled one. The lock button offers to buy one more skill position at a
 * price from config, and QuXiao shows or clears the lock and select marks.
 */
using System.Collections.Generic;
using Data;
using UnityEngine.Events;

public class UIPetSkillItemScreen : SubScreenBase
{
    UIPetSkillItemCtrl m_Ctrl;

    /// <summary>
    /// Passed through to the skill detail panel as is.
    /// </summary>
    private bool isShowDel = false;
    private SkillDefine skill;
    private int level;
    /// <summary>
    /// Zero-based position; the label shows index + 1 and the move event sends index + 1.
    /// </summary>
    private int index;
    private SprotoType.PetInfo Pet;
    private int PetIndex;
    private Role role;
    /// <summary>
    /// Defaults to -1 in Updata and is only forwarded in the move event.
    /// </summary>
    private int skillList;

    private UIPetPanelScreen panelScreen;

    /// <summary>
    /// When set, btnLock is shown and the add button and swap-mode clicks are ignored; the detail
    /// panel still opens outside swap mode.
    /// </summary>
    private bool lockSkill;

    public UIPetSkillItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIPetSkillItemCtrl;
        // btnLock and imgLock stay hidden until Updata or QuXiao turns them on.
        GameObjectEx.SetActiveEx(m_Ctrl.select, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnLock, false);
        GameObjectEx.SetActiveEx(m_Ctrl.imgLock, false);
        InitEvent();
    }

    void InitEvent()
    {
        // Each listener list is cleared first so a repeated InitEvent does not stack handlers.
        m_Ctrl.btnAdd.onClick.RemoveAllListeners();
        m_Ctrl.btnAdd.onClick.AddListener(() =>
        {
            if (Pet != null)
            {
                // Both click handlers read panelScreen, which only Updata sets, so Updata must run
                // before the slot is clicked.
                if (panelScreen.skillJiaoHuan)
                {
                    if (!lockSkill)
                    {
                        EventManager.OnPetSkillMove.BroadcastMessage(skillList, index + 1, PetIndex, m_Ctrl.select);
                    }
                }
                else
                {
                    if (!lockSkill)
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UILearningSkillsScreen>(
                            new UILearningSkillsScreenParameter(Pet, PetIndex, role));
                    }
                }
            }
        });
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            if (panelScreen.skillJiaoHuan)
            {
                if (!lockSkill)
                {
                    EventManager.OnPetSkillMove.BroadcastMessage(skillList, index + 1, PetIndex, m_Ctrl.select);
                }
            }
            else
            {
                if (skill != null)
                {
                    // The battle skill id joins id and level, e.g. ID 12 at level 3 gives 12003.
                    var skillBattle = Common.m_Configs.GetSkillBattleByID(skill.ID * 1000 + level);
                    // The last argument is index + 1 under newPetSkillRule and index - 1
                    // otherwise.
                    if (Common.m_Configs.GetConfig().newPetSkillRule)
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UICommonSkillPanelScreen>(
                            new UICommonSkillPanelParameter(skill, null, skillBattle, true, false, isShowDel, level,
                                PetIndex, skill.ID, this.role.roleAttr.rid, index + 1));
                    }
                    else
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UICommonSkillPanelScreen>(
                            new UICommonSkillPanelParameter(skill, null, skillBattle, true, false, isShowDel, level,
                                PetIndex, skill.ID, this.role.roleAttr.rid, index - 1));
                    }
                }

            }
        });
        m_Ctrl.btnLock.onClick.RemoveAllListeners();
        m_Ctrl.btnLock.onClick.AddListener(() =>
        {
            // extraSkillNum counts the positions already bought and indexes extraCanLearnSkillNum,
            // so with 1 bought and 3 entries the price comes from entry 1. Once extraSkillNum
            // reaches the list count, the click does nothing.
            if (lockSkill)
            {
                int extraSkillNum = 0;
                var config = Common.m_Configs.GetConfig();
                List<Data.familyBattleReward> families = config.extraCanLearnSkillNum;
                if (Pet.HasExtraSkillNum && Pet.extraSkillNum > 0)
                {
                    extraSkillNum = (int)Pet.extraSkillNum;
                }
                if (extraSkillNum < families.Count)
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(
                        LanguageUtil.GetLanguageMsgByID(40000000004,
                            new object[]
                            {
                                StringUtil.CurrecyToString((ECurrecyType) families[extraSkillNum].currencyType,
                                    families[extraSkillNum].currencyValue)
                            }),
                        rest =>
                        {
                            if (rest == EResult.Yes)
                            {
                                // The unlock request is sent only when GetCurrency returns true
                                // for that entry's currency and amount; otherwise a tip is shown.
                                if (SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType) families[extraSkillNum].currencyType, families[extraSkillNum].currencyValue, 0))
                                {
                                    ClientSendProtocolMsg.SendUnlockPetSkillPos(PetIndex, this.role.roleAttr.rid);
                                }
                                else
                                {
                                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678), true);
                                }

                            }
                        }, null));
                }
            }

        });
    }

    public void Updata(SkillDefine _skill, int _level, SprotoType.PetInfo _Pet, int _PetIndex, Role _role, bool _isShowDel, int _index, int _skillList = -1, bool _lockSkill = false)
    {
        isShowDel = _isShowDel;
        skill = _skill;
        level = _level;
        index = _index;
        Pet = _Pet;
        PetIndex = _PetIndex;
        role = _role;
        skillList = _skillList;
        lockSkill = _lockSkill;
        // The parent must be a UIPetPanelScreen, because the click handlers and the lock marking
        // below read its skillJiaoHuan flag.
        panelScreen = ctrl.parentScreen as UIPetPanelScreen;
        m_Ctrl.txtNum.text = (index + 1).ToString();
        if (skill != null)
        {
            m_Ctrl.imgIcon.sprite = UITool.GetSkillSprite(_skill.skillIcon);
            GameObjectEx.SetActiveEx(m_Ctrl.imgKuang, true);
            GameObjectEx.SetActiveEx(m_Ctrl.btnAdd, false);
            GameObjectEx.SetActiveEx(m_Ctrl.imgIcon, true);
            // imgs[0] marks non-passive skills, imgs[1] passive ones, and imgs[2] those of class
            // PetActiveSkill.
            GameObjectEx.SetActiveEx(m_Ctrl.imgs[0], !skill.isPassive);
            GameObjectEx.SetActiveEx(m_Ctrl.imgs[1], skill.isPassive);
            GameObjectEx.SetActiveEx(m_Ctrl.imgs[2], (skill.skillClass == (int) SkillClassEnum.PetActiveSkill));
        }
        else
        {
            GameObjectEx.SetActiveEx(m_Ctrl.imgKuang, false);
            GameObjectEx.SetActiveEx(m_Ctrl.btnAdd, true);
            GameObjectEx.SetActiveEx(m_Ctrl.imgs[0], false);
            GameObjectEx.SetActiveEx(m_Ctrl.imgs[1], false);
            GameObjectEx.SetActiveEx(m_Ctrl.imgs[2], false);
        }

        GameObjectEx.SetActiveEx(m_Ctrl.btnLock, lockSkill);
        // In swap mode under the old rule, slots 0 and 1 show imgLock; this method never hides it,
        // while QuXiao(false) does.
        if (panelScreen.skillJiaoHuan)
        {
            if (!Common.m_Configs.GetConfig().newPetSkillRule)
            {
                if (index == 0 || index == 1)
                {
                    GameObjectEx.SetActiveEx(m_Ctrl.imgLock, true);
                }
            }
        }
    }

    /// <summary>
    /// true repeats the lock marking for slots 0 and 1 under the old rule; false hides select and
    /// imgLock on any slot.
    /// </summary>
    public void QuXiao(bool b)
    {
        if (b)
        {
            if (!Common.m_Configs.GetConfig().newPetSkillRule)
            {
                if (index == 0 || index == 1)
                {
                    GameObjectEx.SetActiveEx(m_Ctrl.imgLock, true);
                }

            }
        }
        else
        {
            GameObjectEx.SetActiveEx(m_Ctrl.select, false);
            GameObjectEx.SetActiveEx(m_Ctrl.imgLock, false);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
