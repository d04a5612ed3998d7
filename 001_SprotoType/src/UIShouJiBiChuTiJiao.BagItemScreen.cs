/*
 * Drives one pet cell in a selectable bag grid. Updata binds a PetInfo and shows its icon, its
 * level and a blocked marker. A click on a usable pet broadcasts it through
 * EventManager.OnShouJiTiJIao and shows the tick.
 */
using UnityEngine.UI;
using SprotoType;

public class UIShouJiBiChuTiJiaoBagItemScreen : SubScreenBase
{
    private UIShouJiBiChuTiJiaoBagItemCtrl m_Ctrl;

    private PetInfo petInfo;

    public UIShouJiBiChuTiJiaoBagItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIShouJiBiChuTiJiaoBagItemCtrl;
        m_Ctrl.imgStop.SetActiveEx(false);
        // Listeners are cleared first, so running OnInit again does not stack click handlers.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            if (petInfo != null)
            {
                // A locked pet, or a pet whose status is not 1, is refused with a message. These
                // are the same two conditions that show imgStop in Updata.
                if (petInfo.petLock == 1)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31068), true);
                    return;
                }
                if (petInfo.status!=1)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71248), true);
                    return;
                }
                // Broadcasts the pet, its index, false and the tick image. The tick is then shown
                // here whatever the listeners do.
                EventManager.OnShouJiTiJIao.BroadcastMessage(petInfo, petInfo.petIndex, false,m_Ctrl.imgGou);
                OnSelect(true);
            }
        });
    }

    /// <summary>
    /// Selection is cleared, so the tick does not carry over to a different pet or an empty cell.
    /// </summary>
    public void Updata(PetInfo _petInfo)
    {
        petInfo = _petInfo;
        if (petInfo != null)
        {
            m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(petInfo.imageId);
            m_Ctrl.txtLevel.text = LanguageUtil.GetLanguageMsgByID(31007, petInfo.trans, petInfo.level);
            m_Ctrl.imgIcon.SetActiveEx(true);
            if (petInfo.petLock==1 || petInfo.status != 1)
            {
                m_Ctrl.imgStop.SetActiveEx(true);
            }
            else
            {
                m_Ctrl.imgStop.SetActiveEx(false);
            }
        }
        else
        {
            // An empty cell hides the icon and clears the level, but imgStop keeps the state it
            // had.
            m_Ctrl.imgIcon.SetActiveEx(false);
            m_Ctrl.txtLevel.text = "";
        }
        OnSelect(false);
    }

    private void OnSelect(bool selected)
    {
        m_Ctrl.imgGou.SetActiveEx(selected);
    }
}
