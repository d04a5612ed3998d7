/*
 * Shows one inscription slot of a pet. If the pet's petNewZfSave collection has an entry at
 * position petNum, the slot shows that item's icon and opens its detail view when clicked;
 * otherwise it shows the add button, which opens UIPetAddInstallScreen for the pet and role. The
 * parameter class carries pet, slot position and role into OnInit, which draws the slot through
 * Updata, and Updata can be called again later to redraw it.
 */
using System.Linq;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;
using Data;

public class UIPetInscriptionCtrl : UISubCtrlBase
{
    /// <summary>
    /// 铭文图片
    /// </summary>
    public Image icon;
    /// <summary>
    /// 加号
    /// </summary>
    public Button add;

}

public class UIPetInscriptionScreenParameter : ScreenParameter
{
    public PetInfo petInfo;
    public int petNum;
    public Role role;
    public UIPetInscriptionScreenParameter(PetInfo _petInfo, int _petNum, Role _role)
    {
        petInfo = _petInfo;
        petNum = _petNum;
        role = _role;
    }
}

public class UIPetInscriptionScreen : SubScreenBase
{
    private UIPetInscriptionCtrl m_Ctrl;
    private UIPetInscriptionScreenParameter m_Param;
    Role role;
    public UIPetInscriptionScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetInscriptionCtrl;
        m_Param = param as UIPetInscriptionScreenParameter;
        
        // Listeners are cleared here, and again before each Updata call adds one.
        m_Ctrl.icon.GetComponent<Button>().onClick.RemoveAllListeners();
        m_Ctrl.add.onClick.RemoveAllListeners();
        // Without a parameter nothing is drawn here, and the slot stays as it is until Updata is
        // called from outside.
        if (m_Param != null)
        {

            Updata(m_Param.petInfo, m_Param.petNum, m_Param.role);
        }

    }

    public void Updata(PetInfo pet,int petNum,Role _role)
    {
        // Kept so the add button can pass the role on to the install screen.
        role = _role;
        if (pet != null)
        {
			// petNum is a position in the collection's enumeration order, not a key. For example,
			// with two entries, slots 0 and 1 show icons and slot 2 shows the add button.
			if (pet.petNewZfSave.Count > petNum)
			{
				var itemInfo = pet.petNewZfSave.ElementAt(petNum).Value;

				var _itemInfo = Common.m_Configs.GetItemByID(itemInfo.itemId);
				m_Ctrl.icon.sprite = UITool.GetItemSprite(_itemInfo.imageId);
				m_Ctrl.icon.SetActiveEx(true);
				m_Ctrl.icon.SetNativeSize();

				m_Ctrl.add.SetActiveEx(false);

				m_Ctrl.icon.GetComponent<Button>().onClick.RemoveAllListeners();
				m_Ctrl.icon.GetComponent<Button>().onClick.AddListener(() =>
				{
					// The entry is looked up again by position at click time, so the detail view
					// shows whatever sits at that position when the icon is clicked.
					UITool.OpenUIItemDetailsScreen(pet.petNewZfSave.ElementAt(petNum).Value.itemId, pet.petNewZfSave.ElementAt(petNum).Value, EUIItemMode.Used);
				});
			}
			else
			{
				m_Ctrl.icon.SetActiveEx(false);

				m_Ctrl.add.SetActiveEx(true);
				m_Ctrl.add.onClick.RemoveAllListeners();
				m_Ctrl.add.onClick.AddListener(() =>
				{
					OnCkickAddInscription(pet);
				});
			}
        }


    }
    /// <summary>
    /// 点击添加铭文按钮
    /// </summary>
    /// <param name="pet">精灵信息</param>
    private void OnCkickAddInscription(PetInfo pet)
    {
        GameUIManager.Instance.OpenUI<UIPetAddInstallScreen>(new UIItemEquipRightScreenParam(pet.petId, pet.petIndex, role), true);
    }
}
