/*
 * Fills one reward cell from a taskexinfo entry, showing either the shared item widget or the pet
 * widget and hiding the other. Each non-null Updata call builds and initialises a new item or pet
 * sub-screen against the cell's control. A positive itemId takes the item path, a positive petId
 * takes the pet path, and any other entry falls back to the item path.
 */
using Data;
using UnityEngine;
using UnityEngine.UI;
public class UITaskInfoLeftGiftCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public Image img;
    public CommonPetCtrl petCtrl;
}

public class UITaskInfoLeftGiftScreen : SubScreenBase
{
    private UITaskInfoLeftGiftCtrl m_Ctrl;

    public UITaskInfoLeftGiftScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        // m_Ctrl must come out as a UITaskInfoLeftGiftCtrl, because Updata uses its widgets with
        // no null check.
        m_Ctrl = ctrl as UITaskInfoLeftGiftCtrl;
    }

    public void Updata(taskexinfo task)
    {
        // A null entry changes nothing, so the cell keeps whatever it showed before.
        if (task!=null)
        {
            // itemId is checked first, so an entry with both ids positive shows the item.
            if (task.itemId > 0)
            {
                m_Ctrl.itemCtrl.SetActiveEx(true);
                m_Ctrl.petCtrl.SetActiveEx(false);
                UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl);
                itemScreen.Init();
                itemScreen.UpdateItemByReward(task);
                UITool.SetImageSize(m_Ctrl.img, EImageSizeType.MatchWidthAdaptive,new Vector2(72,72));
            }
            else if (task.petId > 0)
            {
                m_Ctrl.itemCtrl.SetActiveEx(false);
                m_Ctrl.petCtrl.SetActiveEx(true);

                // Tapping the pet opens CommonPetInfoScreen for the pet id that the widget hands
                // back.
                CommonPetScreenParameter param = new CommonPetScreenParameter((petId) =>
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<CommonPetInfoScreen>(new CommonPetInfoScreenParameter(petId), true);
                });
                CommonPetScreen commonPetScreen = new CommonPetScreen(m_Ctrl.petCtrl, param);
                commonPetScreen.Init();
                commonPetScreen.UpdatePet(task.petId);
            }
            else
            {
                // When neither id is positive, the cell still goes through UpdateItemByReward,
                // which decides what appears.
                m_Ctrl.itemCtrl.SetActiveEx(true);
                m_Ctrl.petCtrl.SetActiveEx(false);
                UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl);
                itemScreen.Init();
                itemScreen.UpdateItemByReward(task);
                UITool.SetImageSize(m_Ctrl.img, EImageSizeType.MatchWidthAdaptive, new Vector2(72, 72));
            }
        }
    }
}
