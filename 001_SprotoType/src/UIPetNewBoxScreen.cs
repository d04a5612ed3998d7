/*
 * Shows the selected pet's stats and passes the pet to a UIPetNewBoxInfoScreen child for skills
 * and details. Each OnClickPetHead event calls ShowInfo, which fills in level progress, base and
 * bonus stats, loyalty, growth and power, or blanks them all for a null pet. The add and minus
 * buttons request an allegiance change for the current pet after checking the configured currency
 * cost. SetRid supplies the role that the buttons and the child screen read, and redraws the
 * current pet.
 */
using Data;

using System.Collections.Generic;

using UnityEngine;

using SprotoType;

using UnityEngine.EventSystems;

using UnityEngine.Events;

using UnityEngine.UI;



public class UIPetNewBoxScreen : SubScreenBase

{
    private UIPetNewBoxCtrl m_Ctrl;

    private SprotoType.PetInfo Pet;

    private int PetIndex;

    private Role role;

    private UIPetNewBoxInfoScreen newBoxInfoScreen = null;



    /// <summary>
    /// Logic singletons are cached once, when the screen is constructed.
    /// </summary>
    private RoleLogic m_RoleLogic = Singleton<RoleLogic>.Instance;

    private PetLogic m_PetLogic = Singleton<PetLogic>.Instance;



    public UIPetNewBoxScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)

    {

    }

    protected override void OnInit()

    {

        base.OnInit();

        m_Ctrl = ctrl as UIPetNewBoxCtrl;

        InitEvent();

        InitScreen();

    }



    /// <summary>
    /// Creates the child info screen once under the parent screen, bound to infoCtrl.
    /// </summary>
    void InitScreen()

    {

        if (newBoxInfoScreen == null)

        {

            newBoxInfoScreen = ctrl.parentScreen.CreateSubScreen<UIPetNewBoxInfoScreen>(m_Ctrl.infoCtrl, null);

        }

    }



    void InitEvent()

    {

        // ShowInfo handles OnClickPetHead events; OnDestroy removes it.
        EventManager.OnClickPetHead.AddEventListener(ShowInfo);

        // Both buttons do nothing without a pet. Each checks the changeZc cost first. If the
        // currency is not enough, it shows a tip with the localized message, the currency image
        // and the amount, then stops. Otherwise it sends the request with 1 for add and 2 for
        // minus.
        m_Ctrl.add.onClick.AddListener(() =>

        {

            if (Pet != null)

            {

                Data.familyBattleReward changezc = Common.m_Configs.GetConfig().changeZc;

                if (!m_RoleLogic.CheckCurrencyEnough((RewardType)changezc.currencyType, changezc.currencyValue))

                {

                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31920), Common.GetCurrencyTypeImage((RewardType)changezc.currencyType), changezc.currencyValue), true);

                    return;

                }



                ClientSendProtocolMsg.SendNewPetAllegiance(PetIndex, 1, role.roleAttr.rid);

            }

        });

        m_Ctrl.minus.onClick.AddListener(() =>

        {

            if (Pet != null)

            {

                Data.familyBattleReward changezc = Common.m_Configs.GetConfig().changeZc;

                if (!m_RoleLogic.CheckCurrencyEnough((RewardType)changezc.currencyType, changezc.currencyValue))

                {

                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31920), Common.GetCurrencyTypeImage((RewardType)changezc.currencyType), changezc.currencyValue), true);

                    return;

                }



                ClientSendProtocolMsg.SendNewPetAllegiance(PetIndex, 2, role.roleAttr.rid);

            }

        });

    }



    /// <summary>
    /// Stores the pet and its number, then fills or clears every field. The child screen is updated
    /// in both cases with the role last given to SetRid.
    /// </summary>
    private void ShowInfo(SprotoType.PetInfo pet = null, GameObject select = null, int petNum = 0)

    {

        Pet = pet;

        PetIndex = petNum;

        if (pet != null)

        {

            SetEXP();

            SetHpAtcDefAgi();

            m_Ctrl.loyal.text = pet.allegiance.ToString();

            m_Ctrl.property.SetProperty(pet);

            m_Ctrl.melt.text = pet.reheatTimes.ToString();

            // Growth is shown with two decimals, so 1.2345 appears as 1.23.
            string aaa = string.Format("{0:F2}",m_PetLogic.CaclePetGrow(pet));

            m_Ctrl.allGrow.text = aaa;

            m_Ctrl.power.text = pet.score.ToString();

            if (newBoxInfoScreen != null)

            {

                newBoxInfoScreen.ShowInfo(pet, role,petNum);

            }

        }

        else 

        {

            // Null pet: fields are blanked or zeroed, using the hpBar layout or the plain-text
            // layout as SetHpAtcDefAgi does.
            m_Ctrl.expText.text = "";

            m_Ctrl.expBar.fillAmount = 0;

            if (m_Ctrl.hpBar != null)

            {

                m_Ctrl.hpText.text = "";

                m_Ctrl.hpBar.fillAmount = 0;

            }

            else

            {

                m_Ctrl.txtHp.text = "0";

                m_Ctrl.txtMWHp.text = string.Format("(<color=#ff0000>{0}</color>)", 0);

            }

            m_Ctrl.txtAtc.text = "0";

            m_Ctrl.txtMWAtc.text = string.Format("(<color=#00D2FF>{0}</color>)", 0);

            m_Ctrl.txtDef.text = "0";

            m_Ctrl.txtMWDef.text = string.Format("(<color=#fcff01>{0}</color>)", 0);

            m_Ctrl.txtAgi.text = "0";

            m_Ctrl.txtMWAgi.text = string.Format("(<color=#13fc13>{0}</color>)", 0);

            m_Ctrl.loyal.text = "";

            m_Ctrl.property.SetProperty(null);

            m_Ctrl.melt.text = "";

            m_Ctrl.power.text = "";

            m_Ctrl.allGrow.text = "";

            if (newBoxInfoScreen != null)

            {

                newBoxInfoScreen.ShowInfo(null, role, petNum);

            }

        }

    }

    /// <summary>

    /// 获得经验进度

    /// </summary>

    private void SetEXP()

    {

        // Needs Pet to be set; it is called only from ShowInfo's non-null branch. The bar fill is
        // exp over the next-level requirement, so 300 of 1200 gives 0.25 and the text 300/1200.
        long nextLevelExp = m_PetLogic.GetNextLevelExp((int)Pet.level); ;

        m_Ctrl.expBar.fillAmount = Pet.exp / (nextLevelExp * 1f);

        int aa = 140;

        // The level cap comes from petMaxLevel indexed by trans, using the last entry once trans
        // reaches the list length; with three entries, trans 5 uses the third. At the cap the text
        // is cleared and the bar is shown full.
        List<int> petMaxLevel = Common.m_Configs.GetConfig().petMaxLevel;

        if (Pet.trans >= petMaxLevel.Count)

        {

            aa = petMaxLevel[petMaxLevel.Count - 1];

        }

        else

        {

            aa = petMaxLevel[(int)Pet.trans];

        }

        if (Pet.level == aa)

        {

            m_Ctrl.expText.text = "";

            m_Ctrl.expBar.fillAmount = 1;

        }

        else

        {

            m_Ctrl.expText.text = string.Format("{0}/{1}", Pet.exp, nextLevelExp);

        }

    }



    /// <summary>

    /// 设置气血加成

    /// </summary>

    private void SetHpAtcDefAgi()

    {

        // With saved bonus data, every entry's fix values are summed per stat and subtracted from
        // the totals. The main text then shows the base value and the bracketed text the bonus.
        // Example: hpMax 1000 with hp fixes of 150 and 50 shows base 800 and bonus 200.
        if (Pet.HasPetNewZfSave)

        {

            long mwhp = 0;

            long mwatc = 0;

            long mwdef = 0;

            long mwagi = 0;

            if (Pet.petNewZfSave != null)

            {

                foreach (var item in Pet.petNewZfSave)

                {

                    if (item.Value.hpMaxFix != 0)

                    {

                        mwhp = mwhp + item.Value.hpMaxFix;

                    }

                    if (item.Value.physicalAttackFix != 0)

                    {

                        mwatc = mwatc + item.Value.physicalAttackFix;

                    }

                    if (item.Value.physicalDefenseFix != 0)

                    {

                        mwdef = mwdef + item.Value.physicalDefenseFix;

                    }

                    if (item.Value.agileFix != 0)

                    {

                        mwagi = mwagi + item.Value.agileFix;

                    }

                }

            }



            long Hp = Pet.hpMax - mwhp;

            long Atc = Pet.physicalAttack - mwatc;

            long Def = Pet.physicalDefense - mwdef;

            long Agi = Pet.agile - mwagi;



            // If hpBar is present, the bar layout is used, with hp over base in one text.
            // Otherwise hp and bonus go to separate fields. The bar fill divides by hpMax, which
            // still includes the bonus.
            if (m_Ctrl.hpBar != null)

            {

                m_Ctrl.hpBar.fillAmount = (Pet.hp / (Pet.hpMax*1f));

                m_Ctrl.hpText.text = string.Format("{0}/{1}+<color=#ff0000>({2})</color>", Pet.hp, Hp,mwhp);

                m_Ctrl.txtAtc.text = Atc.ToString();

                m_Ctrl.txtMWAtc.text = string.Format("(<color=#00D2FF>{0}</color>)", mwatc);

                m_Ctrl.txtDef.text = Def.ToString();

                m_Ctrl.txtMWDef.text = string.Format("(<color=#fcff01>{0}</color>)", mwdef);

                m_Ctrl.txtAgi.text = Agi.ToString();

                m_Ctrl.txtMWAgi.text = string.Format("(<color=#13fc13>{0}</color>)", mwagi);

            }

            else

            {

                m_Ctrl.txtHp.text = string.Format("{0}/{1}", Pet.hp, Hp);

                m_Ctrl.txtMWHp.text = string.Format("(<color=#ff0000>{0}</color>)", mwhp);

                m_Ctrl.txtAtc.text = Atc.ToString();

                m_Ctrl.txtMWAtc.text = string.Format("(<color=#00D2FF>{0}</color>)", mwatc);

                m_Ctrl.txtDef.text = Def.ToString();

                m_Ctrl.txtMWDef.text = string.Format("(<color=#fcff01>{0}</color>)", mwdef);

                m_Ctrl.txtAgi.text = Agi.ToString();

                m_Ctrl.txtMWAgi.text = string.Format("(<color=#13fc13>{0}</color>)", mwagi);

            }



        }

        else

        {

            // Without saved bonus data, every bonus field shows 0 and the totals are shown
            // unchanged.
            if (m_Ctrl.hpBar != null)

            {

                m_Ctrl.hpBar.fillAmount = Pet.hp / (Pet.hpMax * 1f);

                m_Ctrl.hpText.text = string.Format("{0}/{1}+<color=#ff0000>({2})</color>", Pet.hp, Pet.hpMax, 0);

                m_Ctrl.txtAtc.text = Pet.physicalAttack.ToString();

                m_Ctrl.txtMWAtc.text = string.Format("(<color=#00D2FF>{0}</color>)", 0);

                m_Ctrl.txtDef.text = Pet.physicalDefense.ToString();

                m_Ctrl.txtMWDef.text = string.Format("(<color=#fcff01>{0}</color>)", 0);

                m_Ctrl.txtAgi.text = Pet.agile.ToString();

                m_Ctrl.txtMWAgi.text = string.Format("(<color=#13fc13>{0}</color>)", 0);

            }

            else

            {

                m_Ctrl.txtHp.text = Pet.hpMax.ToString();

                m_Ctrl.txtMWHp.text = string.Format("(<color=#ff0000>{0}</color>)", 0);

                m_Ctrl.txtAtc.text = Pet.physicalAttack.ToString();

                m_Ctrl.txtMWAtc.text = string.Format("(<color=#00D2FF>{0}</color>)", 0);

                m_Ctrl.txtDef.text = Pet.physicalDefense.ToString();

                m_Ctrl.txtMWDef.text = string.Format("(<color=#fcff01>{0}</color>)", 0);

                m_Ctrl.txtAgi.text = Pet.agile.ToString();

                m_Ctrl.txtMWAgi.text = string.Format("(<color=#13fc13>{0}</color>)", 0);

            }



        }
    }



    /// <summary>
    /// Redrawing through ShowInfo also passes the new role to the child screen; with no pet, the
    /// fields are cleared.
    /// </summary>
    public void SetRid(Role _role)

    {

        role = _role;

        ShowInfo(Pet, null, PetIndex);

    }



    protected override void OnDestroy()

    {

        // Unsubscribes from OnClickPetHead so a destroyed screen is not updated.
        base.OnDestroy();

        EventManager.OnClickPetHead.RemoveListener(ShowInfo);

    }

}
