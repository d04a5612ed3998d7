/*
 * Scene references for the item detail panel: name and type texts, the action button, one
 * sub-controller per detail section, and the scroll view with its arrow indicator.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ItemRightInfoCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtType;
    public Button btn;
    public ItemRightInfoPropertyCtrl propertyCtrl;
    public ItemRightInfoDataCtrl dataCtrl;
    public ItemRightInfoGemCtrl gemCtrl;
    public ItemRightInfoSkillsCtrl skillsCtrl;
    public ItemRightInfoCombineCtrl combineCtrl;
    public ItemRightInfoSetBonusCtrl setBonusCtrl;
    public ItemRightInfoSetPetCtrl setPetCtrl;
    public ItemRightInfoInfoCtrl infoCtrl;
    public ScrollRect scrollRect;
    public GameObject arrows;

}
