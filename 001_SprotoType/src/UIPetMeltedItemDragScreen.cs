/*
 * Fills one entry of a pet melting list. Updata writes the entry's current stats and growth
 * arguments into text fields, works out each argument's maximum from the monster config or from
 * the star-upgrade config for the pet's star level, and shows a total score. OnInit must run first
 * so that m_Ctrl is set and the button is wired. A click then broadcasts the entry's position,
 * one-based, through EventManager.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIPetMeltedItemCtrl : UISubCtrlBase
{
    public Button btn;
    public GameObject recommend;
    public TextMeshProUGUI txtZon;
    public List<GameObject> txts;
    public List<TextMeshProUGUI> symbols1;
    public List<TextMeshProUGUI> symbols2;
    public List<TextMeshProUGUI> symbols3;
}

public class UIPetMeltedItemScreen : SubScreenBase
{
    /// <summary>
    /// Set once in OnInit and dereferenced by Updata, so the control given to the constructor must
    /// be a UIPetMeltedItemCtrl.
    /// </summary>
    private UIPetMeltedItemCtrl m_Ctrl;
    /// <summary>
    /// Zero-based position from the last Updata call, which OnClick reports.
    /// </summary>
    private int Index;

    public UIPetMeltedItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetMeltedItemCtrl;
        // Clearing the listeners first keeps a repeated init from attaching OnClick twice.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }
    
    public void Updata(PetInitReHeatInfo heatPet, int index, PetInfo pet)
    {
        Index = index;
        // Only the first entry shows the recommend marker and, further down, the txts hint pair.
        if (index == 0)
        {
            m_Ctrl.recommend.SetActive(true);
        }
        else
        {
            m_Ctrl.recommend.SetActive(false);
        }
        m_Ctrl.symbols1[0].text = heatPet.hp.ToString();
        m_Ctrl.symbols1[1].text = heatPet.physicalAttack.ToString();
        m_Ctrl.symbols1[2].text = heatPet.physicalDefense.ToString();
        m_Ctrl.symbols1[3].text = heatPet.agile.ToString();
        m_Ctrl.symbols2[0].text = heatPet.vitArg.ToString();
        m_Ctrl.symbols2[1].text = heatPet.atkArg.ToString();
        m_Ctrl.symbols2[2].text = heatPet.defArg.ToString();
        m_Ctrl.symbols2[3].text = heatPet.dexArg.ToString();
        // The maxima are written and compared only when the monster config is found; otherwise
        // symbols3 and txts keep whatever they showed before.
        var monster = Common.m_Configs.GetMonsterByID(pet.petId);
        if (monster != null)
        {
            // Each maximum is the config argument plus 2; for example, a growArg.vitArg of 5 gives
            // a displayed maximum of 7.
            int vitArgMax = monster.growArg.vitArg + 2;
            int atkArgMax = monster.growArg.atkArg + 2;
            int defArgMax = monster.growArg.defArg + 2;
            int dexArgMax = monster.growArg.dexArg + 2;
            // Stars 2 to 5 replace the base values with that star's upgrade arguments, looked up
            // by imageId; star 1 or any other value keeps the monster's base values.
            if (pet != null && pet.petStar > 1)
            {
                var upStar = Common.m_Configs.GetUpStarByID(pet.imageId);
                if (pet.petStar == 2)
                {
                    vitArgMax = upStar.upStarArg2.vitArg + 2;
                    atkArgMax = upStar.upStarArg2.atkArg + 2;
                    defArgMax = upStar.upStarArg2.defArg + 2;
                    dexArgMax = upStar.upStarArg2.dexArg + 2;
                }
                else if (pet.petStar == 3)
                {
                    vitArgMax = upStar.upStarArg3.vitArg + 2;
                    atkArgMax = upStar.upStarArg3.atkArg + 2;
                    defArgMax = upStar.upStarArg3.defArg + 2;
                    dexArgMax = upStar.upStarArg3.dexArg + 2;
                }
                else if (pet.petStar == 4)
                {
                    vitArgMax = upStar.upStarArg4.vitArg + 2;
                    atkArgMax = upStar.upStarArg4.atkArg + 2;
                    defArgMax = upStar.upStarArg4.defArg + 2;
                    dexArgMax = upStar.upStarArg4.dexArg + 2;
                }
                else if (pet.petStar == 5)
                {
                    vitArgMax = upStar.upStarArg5.vitArg + 2;
                    atkArgMax = upStar.upStarArg5.atkArg + 2;
                    defArgMax = upStar.upStarArg5.defArg + 2;
                    dexArgMax = upStar.upStarArg5.dexArg + 2;
                }
            }
            m_Ctrl.symbols3[0].text = vitArgMax.ToString();
            m_Ctrl.symbols3[1].text = atkArgMax.ToString();
            m_Ctrl.symbols3[2].text = defArgMax.ToString();
            m_Ctrl.symbols3[3].text = dexArgMax.ToString();
            if (index == 0)
            {
                // txts[1] shows only when all four arguments equal their maxima, and any shortfall
                // switches the display to txts[0].
                if (heatPet.vitArg == vitArgMax && heatPet.atkArg == atkArgMax && heatPet.defArg == defArgMax && heatPet.dexArg == dexArgMax)
                {
                    m_Ctrl.txts[0].SetActive(false);
                    m_Ctrl.txts[1].SetActive(true);
                }
                else
                {
                    m_Ctrl.txts[0].SetActive(true);
                    m_Ctrl.txts[1].SetActive(false);
                }
            }
        }
        // The button's object name carries the index as text.
        m_Ctrl.btn.name = index.ToString();
        if (m_Ctrl.txtZon != null)
        {
            // Uses integer division, so hp 100, attack 20, defense 15 and agile 10 give 25 + 20 +
            // 15 + 10 = 70.
            m_Ctrl.txtZon.text = (heatPet.hp / 4 + heatPet.physicalAttack + heatPet.physicalDefense + heatPet.agile).ToString();
        }
    }
    public void OnClick()
    {
        // Sends the one-based position, so the entry at index 0 broadcasts 1.
        EventManager.OnClickMeltedItem.BroadcastMessage(Index + 1);
    }
}
