/*
 * Renders one row of a recycled-pet list inside a reusable scroll layout and keeps a single
 * selection across rows. Clicking toggles this row, broadcasts the pet's uniqueIndex and the new
 * state on EventManager.OnHuiShou, then unchecks every other row's tick image through OnSelect.
 * Cells are reused, so Upodata first withdraws a stale selection when the row is rebound to a
 * different pet; this keeps the listener from holding an index that is no longer on screen.
 */
using Data;
using SprotoType;
using UnityEngine;

public class UIHuiShouPetItemCtrl : UISubCtrlBase
{
    public UnityEngine.UI.Image imgPet;
    public UnityEngine.UI.Image imgGou;
    public TMPro.TextMeshProUGUI txtName;
    public TMPro.TextMeshProUGUI txtxLevel;
    public UnityEngine.UI.Button btn;
}

public class UIHuiShouPetItemScreen : SubScreenBase
{
    private UIHuiShouPetItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;
    /// <summary>
    /// Check state of this cell; it survives rebinding only while the cell keeps the same
    /// uniqueIndex.
    /// </summary>
    private bool isSelect;
    private NewPet_GetPetRecycleInfo.response.PetRecycleInfo info;
    public UIHuiShouPetItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIHuiShouPetItemCtrl;
        m_Param = param as ScrollCellParameter;
        // Clearing first keeps a reinitialised cell from stacking handlers that would each toggle
        // isSelect.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() => 
        {
            isSelect = !isSelect;
            EventManager.OnHuiShou.BroadcastMessage(info.uniqueIndex, isSelect);
            foreach (var item in m_Param.reuseLayout.subScreenList)
            {
                UIHuiShouPetItemScreen uIHuiShouPetItemScreen = item as UIHuiShouPetItemScreen;
                if (uIHuiShouPetItemScreen != this) 
                {
                    uIHuiShouPetItemScreen.OnSelect(false);
                }
                OnSelect(isSelect);
            }
        });
    }

    public void Upodata(NewPet_GetPetRecycleInfo.response.PetRecycleInfo _info)
    {
        if (isSelect && info != null && !Equals(info.uniqueIndex, _info.uniqueIndex))
        {
            EventManager.OnHuiShou.BroadcastMessage(info.uniqueIndex, false);
            isSelect = false;
        }
        info = _info;
        m_Ctrl.imgPet.sprite = UITool.GetHeadSprite(info.imageId);
        m_Ctrl.txtName.text = info.name;
        m_Ctrl.txtxLevel.text = LanguageUtil.GetLanguageMsgByID(31007, info.trans, info.level);
        OnSelect(isSelect);
    }

    public void OnSelect(bool selected)
    {
        isSelect = selected;
        m_Ctrl.imgGou.SetActiveEx(isSelect);
    }
}
