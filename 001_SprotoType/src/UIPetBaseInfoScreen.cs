/*
 * Displays a read-only summary of one pet passed in through UIPetBaseInfoScreenParameter: the
 * shared pet card, a grade letter and the property panel. The grade text row is shown only when
 * the isOpenPetUpStar config flag is set. Everything is drawn once, in OnInit.
 */
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIPetBaseInfoCtrl : UISubCtrlBase
{
    public CommonPetCtrl petCtrl;
    public TextMeshProUGUI trait;
    public UISetProperty property;
    public GameObject traitObj;
}

public class UIPetBaseInfoScreenParameter : ScreenParameter
{
    public PetInfo Pet;
    public UIPetBaseInfoScreenParameter(PetInfo _pet)
    {
        Pet = _pet;
    }
}

public class UIPetBaseInfoScreen : SubScreenBase
{
    UIPetBaseInfoCtrl m_Ctrl;
    UIPetBaseInfoScreenParameter m_Param;
    PetLogic m_PetLogic = Singleton<PetLogic>.Instance;

    public UIPetBaseInfoScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetBaseInfoCtrl;
        m_Param = param as UIPetBaseInfoScreenParameter;


        m_Ctrl.traitObj.SetActive(Common.m_Configs.GetConfig().isOpenPetUpStar);
        ShowInfo();
    }
    void ShowInfo()
    {
       
        CommonPetScreen commonPetScreen = new CommonPetScreen(m_Ctrl.petCtrl,null);
        commonPetScreen.UpdatePet(m_Param.Pet);

        // Grade letters are indexed by petStar - 1, so star 1 gives "D" and star 7 gives "SSR". A
        // star of 0 leaves the text unchanged, and stars above 7 fall outside the array.
        string[] petStr = new string[] { "D", "C", "B", "A", "S", "SS", "SSR" };
        var petDefine = Common.m_Configs.GetMonsterByID(m_Param.Pet.petId);
        if (m_Param.Pet.petStar>0)
        {
            m_Ctrl.trait.text = petStr[m_Param.Pet.petStar - 1];
        }
        // Monster quality overrides the star grade. Quality 1 always shows "SS" and quality 2
        // always shows "SSR", while quality 0 keeps the star-based letter set above.
        if (petDefine != null)
        {
            if (petDefine.quality == 0)
            {
                if (m_Param.Pet.petStar > 0)
                {
                    m_Ctrl.trait.text = petStr[m_Param.Pet.petStar - 1];
                }
            }
            else if (petDefine.quality == 1)
            {
                m_Ctrl.trait.text = petStr[5];
            }
            else if (petDefine.quality == 2)
            {
                m_Ctrl.trait.text = petStr[6];
            }
        }
        m_Ctrl.property.SetProperty(m_Param.Pet);

    }

}
