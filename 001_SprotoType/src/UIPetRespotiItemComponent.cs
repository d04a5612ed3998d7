/*
 * One cell of the pet depot grid: UpdataItem fills it from a depot entry, or hides it when the
 * entry is null. A click broadcasts the cell's pet, its select marker and its slot key through the
 * warehouse event, so the listener can mark the selection.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// 宠物仓库item控制器
/// </summary>
public class UIPetRespotiItemCtrl : UISubCtrlBase
{
    public Image icon;
    public TextMeshProUGUI _name;
    public Button btn;
    public TextMeshProUGUI level;
    public GameObject select;  //选中
    public CommonPetCtrl petCtrl;
}


/// <summary>
/// 宠物仓库界面组件item
/// </summary>
public class UIPetRespotiItemScreen : SubScreenBase
{
    #region 成员变量
    private UIPetRespotiItemCtrl m_Ctrl;
    PetInfo petInfo;
    PetLogic m_PetLogic = Singleton<PetLogic>.Instance;
    int index;
    #endregion
    #region 生命周期
    public UIPetRespotiItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetRespotiItemCtrl;
        // The select marker starts hidden, and this cell never shows it itself; only the listener
        // of the click event does.
        m_Ctrl.select.SetActive(false);
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void UpdataItem(PetDepotInfo info, int index)
    {
        if (info != null)
        {
            petInfo = info.petInfo;
            this.index = index;
            // With pet star-up enabled, a star text line is added above the trans and level line.
            if (DataManager.Instance.isOpenPetUpStar)
            {
                m_Ctrl.level.text = "[" + m_PetLogic.GetPetStarText(petInfo.petStar, petInfo.petId) + "]" + "\n" + string.Format(LanguageUtil.GetLanguageMsgByID(31007), petInfo.trans, petInfo.level);
            }
            else
            {
                m_Ctrl.level.text = LanguageUtil.GetLanguageMsgByID(31007, petInfo.trans, petInfo.level);
            }
            
            // A pet without a custom name shows the default name for its petId.
            if (!string.IsNullOrEmpty(petInfo.name))
            {
                m_Ctrl._name.text = petInfo.name;
            }
            else
            {
                m_Ctrl._name.text = StringUtil.GetPetNameById(petInfo.petId);
            }
            m_Ctrl.icon.sprite = UITool.GetHeadSprite(petInfo.imageId);
            m_Ctrl.btn.SetActiveEx(true);
            m_Ctrl.petCtrl.SetActiveEx(true);
        }
        else
        {
            // An empty cell hides its button and keeps the previous pet and index, but they cannot
            // be broadcast while the button is hidden.
            m_Ctrl.petCtrl.SetActiveEx(false);
            m_Ctrl.btn.SetActiveEx(false);
            m_Ctrl.select.SetActive(false);
        }
    }

    private void OnClick()
    {
        // Sends the pet, this cell's select marker and its slot key, so one listener can move the
        // selection between cells.
        EventManager.OnClickPetWarehouse.BroadcastMessage(petInfo,m_Ctrl.select,index);
    }
    #endregion
}
