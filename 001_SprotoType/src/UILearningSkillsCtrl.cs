/*
 * Holds the scene references for a skill-learning screen: a reusable list, a skill view, price and
 * info texts, a currency image, close and learn buttons and skin images. Also holds the parameter
 * carrying a pet, its index and its role.
 */
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;


public class UILearningSkillsCtrl : UICtrlBase
{
    public ReuseLayout reuseLayout;
    public UICommonSkillCtrl commonSkillCtrl;
    public TextMeshProUGUI info, price;
    public Image img;
    public Button btnClose, btnLearn;
    public UIImgHuanPi huanPi;
}


public class UILearningSkillsScreenParameter : ScreenParameter
{
    public PetInfo pet;
    public int petIndex;
    public Role role;
    public UILearningSkillsScreenParameter(PetInfo _pet,int _petIndex, Role _role)
    {
        pet = _pet;
        petIndex = _petIndex;
        role = _role;
    }
}
