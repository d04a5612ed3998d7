/*
 * A cell in the riding picker. It shows a pet head image for one configured id. When clicked, it
 * broadcasts its position and image id, then leaves itself as the only highlighted cell.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISelectRidingItemCtrl : UISubCtrlBase
{
    public Image select;
    public CommonPetCtrl petCtrl;
    public GameObject bind;
    public Button btn;
}

public class UISelectRidingItemScreen : SubScreenBase
{
    UISelectRidingItemCtrl m_Ctrl;
    ScrollCellParameter m_Param;
    /// <summary>
    /// Selection flag kept on the cell itself; Updata reapplies it each time the layout refills the
    /// cell.
    /// </summary>
    bool isOpen;

    int index;

    int imgId;

    public UISelectRidingItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISelectRidingItemCtrl;

        m_Param = param as ScrollCellParameter;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void Updata(string id, int _index)
    {
        index = _index;

        // The id string must parse as an int; int.Parse throws on anything else.
        imgId = int.Parse(id);

        var petScreen = new CommonPetScreen(m_Ctrl.petCtrl);
        petScreen.PetHeadImage(imgId);

        Selected(isOpen);
    }

    public void OnClick()
    {
        EventManager.OnClickRidingItem.BroadcastMessage(index, imgId);

        // Cells other than this one are cleared and this one is set, so one highlight remains.
        foreach (var _ in m_Param.reuseLayout.subScreenList)
        {
            var screen = _ as UISelectRidingItemScreen;
            if (screen != this)
            {
                screen.Selected(false);
            }
        }
        Selected(true);
    }

    public void Selected(bool selected)
    {
        isOpen = selected;
        GameObjectEx.SetActiveEx(m_Ctrl.select, selected);
    }
}
