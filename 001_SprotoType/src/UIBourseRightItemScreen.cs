/*
 * Each cell in the right-hand list is either a pet group (with icon) or an item group (text only).
 * Updata fills the cell and records which owner screen it belongs to. OnClick reads piceType from
 * that owner, sends the booth goods type request, broadcasts the selection, and keeps exactly one
 * cell highlighted within the layout.
 */
using DG.Tweening;
using Data;
using TMPro;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIBourseRightItemCtrl : UISubCtrlBase
{
    public Image select;
    public Image petImg;
    public TextMeshProUGUI txtPet;
    //道具
    public TextMeshProUGUI txtItem;
    public Button btn;
}

public class UIBourseRightItemScreen : SubScreenBase
{
    private UIBourseRightItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;
    bool isSelect;
    int id;
    int index;
    /// <summary>
    /// Updata must run before OnClick, because uIBourse is read there to get the price type.
    /// </summary>
    int petId;//精灵id,等于0时为道具
    int type;

    UIBourseRightScreen uIBourse;
    public UIBourseRightItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBourseRightItemCtrl;
        m_Param = param as ScrollCellParameter;
        m_Ctrl.select.SetActiveEx(false);
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        type = uIBourse.piceType;
        ClientSendProtocolMsg.SendGetNewShopBoothGoodType(id, 1, index, petId, type);
        EventManager.OnClickBourseGoods.BroadcastMessage(index, petId);
        // Clears the highlight on every other cell in the same layout, then sets it on this one.
        foreach (var item in m_Param.reuseLayout.subScreenList)
        {
            UIBourseRightItemScreen screen = item as UIBourseRightItemScreen;
            if (screen != this)
            {
                screen.OnSelect(false);
            }
        }
        OnSelect(true);
    }

    /// <summary>
    /// A null petDataDefine is the leading "all" entry; it shows text 70816 and sets petId to 0.
    /// index is not assigned in this overload, so it keeps the value an earlier call left, 0 by
    /// default.
    /// </summary>
    public void Updata(PetDataDefine petDataDefine,int _id, UIBourseRightScreen _uIBourse)
    {
        id = _id;
        uIBourse = _uIBourse;
        if (petDataDefine != null)
        {
            petId = petDataDefine.ID;
            m_Ctrl.txtPet.text = LanguageUtil.GetLanguageMsgByID(petDataDefine.GroupName);
            m_Ctrl.petImg.sprite = AssetsBundleManager.Instance.LoadPetGroupIconAsset(petDataDefine.ImageID.ToString());
            m_Ctrl.petImg.SetActiveEx(true);
            m_Ctrl.txtItem.SetActiveEx(false);
        }
        else
        {
            petId = 0;
            m_Ctrl.txtItem.text = LanguageUtil.GetLanguageMsgByID(70816);
            m_Ctrl.petImg.SetActiveEx(false);
            m_Ctrl.txtItem.SetActiveEx(true);
        }
        // Cells are recycled, so the stored selection flag is re-applied to the highlight image
        // after the new content is filled in.
        OnSelect(isSelect);
    }
    public void Updata(groupInfo groupInfo, int _id, int _index, UIBourseRightScreen _uIBourse)
    {
        // Group cells are always items, so petId is forced to 0.
        petId = 0;
        id = _id;
        index = _index;
        uIBourse = _uIBourse;
        if (groupInfo != null)
        {
            // Picks cnName when the stored language is "scn"; otherwise it uses tnName.
            m_Ctrl.txtItem.text = LocalStore.GetStringValue(LocalName.Language) == "scn" ? groupInfo.cnName: groupInfo.tnName;
        }
        else
        {
            m_Ctrl.txtItem.text = LanguageUtil.GetLanguageMsgByID(70816);
        }
        m_Ctrl.petImg.SetActiveEx(false);
        m_Ctrl.txtItem.SetActiveEx(true);
        OnSelect(isSelect);
    }

    private void OnSelect(bool selected)
    {
        isSelect = selected;
        m_Ctrl.select.SetActiveEx(isSelect);
    }
}
