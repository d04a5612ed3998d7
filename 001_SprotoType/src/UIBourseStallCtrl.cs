/*
 * Holds the Unity references for the stall panel: two tab toggles, the slot list and the two
 * listing sub panels.
 */
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIBourseStallCtrl : UISubCtrlBase
{
    public ToggleBase togItem;                  //道具标签按钮
    public ToggleBase togPet;                   //宠物标签按钮

    public ReuseLayout reuseLayout;             //位置列表
    public UIBourseAddedCtrl bourseAddedCtrl;
    public UIBourseAddedPetCtrl bourseAddedPetCtrl;
}
