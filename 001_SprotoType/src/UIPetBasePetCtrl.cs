/*
 * Holds the Unity references for the pet detail panel: name, level, lock icons, status buttons and
 * their icons, and feature buttons, all wired by UIPetBasePetScreen.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIPetBasePetCtrl :UISubCtrlBase
{
    public TMPro.TextMeshProUGUI _name;
    public Button btnMelt;
    public Button btnName;
    public Button btnLock;
    public Button btnDel;
    public GameObject imgLock1;
    public GameObject imgLock2;

    public Button exp1;
    public Button exp2;
    public Button exp3;

    public Button btnRiding;
    public Image imgRiding;

    public Button btnPlayed;
    public Image imgPlayed;

    public Button btnAwait;
    public Image imgAwait;

    public GameObject petStage;
    public GameObject noPet;
    public Button btnGem;
    public Button petSvae;
    public Button petRise;
    public Button petMelted;
    public Button petFeed;
    public Button btnMMsee;
    public Button btnXiSui;
    public Button btnWeiYang;

    public TMPro.TextMeshProUGUI txtlevel;
}

/// <summary>
/// Carries the pet, its slot index and the owning role into UIPetBasePetScreen. The pet may be
/// null, which shows the empty state.
/// </summary>
public class UIPetBasePetScreenParameter : ScreenParameter
{
    public PetInfo Pet;
    public int index;
    public Role role;
    public UIPetBasePetScreenParameter(PetInfo pet, int _index,Role role)
    {
        Pet = pet;
        index = _index;
        this.role = role;
    }
}
