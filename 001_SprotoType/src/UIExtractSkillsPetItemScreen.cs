/*
 * Renders one pet cell in the skill-extraction list and keeps a single cell selected. A click
 * broadcasts the pet and the cell's object, clears the selection on every other cell in the same
 * reuse layout, and then selects this cell. isOpen is kept so that a cell refreshed by Updata
 * shows its own selection state again.
 */
using UnityEngine.UI;

public class UIExtractSkillsPetItemCtrl : UISubCtrlBase
{
	public Button btn;
	public CommonPetCtrl petCtrl;
	public Image select;
	public Image img;
}

public class UIExtractSkillsPetItemScreen : SubScreenBase
{
	private UIExtractSkillsPetItemCtrl m_Ctrl;
	private ScrollCellParameter m_Param;

	public UIExtractSkillsPetItemScreen(UISubCtrlBase _ctrl,ScreenParameter parameter) : base(_ctrl,parameter) { }

	private SprotoType.PetInfo petInfo;

	protected override void OnInit()
	{
		base.OnInit();

		m_Ctrl = ctrl as UIExtractSkillsPetItemCtrl;

		m_Param = param as ScrollCellParameter;

		m_Ctrl.btn.onClick.AddListener(() => {
			OnClick();
		});
	}

	public void OnClick()
	{
		EventManager.OnClickExtractSkillsPetItem.BroadcastMessage(petInfo, m_Ctrl.gameObject);
		foreach (SubScreenBase screen in m_Param.reuseLayout.subScreenList)
        {
			UIExtractSkillsPetItemScreen screenTemp = screen as UIExtractSkillsPetItemScreen;
			if (screenTemp != this)
			{
				screenTemp.SetSelect(false);
			}
        }

		SetSelect(true);
	}

	private bool isOpen;
	private void SetSelect(bool selected)
    {
		isOpen = selected;
		GameObjectEx.SetActiveEx(m_Ctrl.select, selected);
		GameObjectEx.SetActiveEx(m_Ctrl.img, selected);
	}

	public void Updata(SprotoType.PetInfo _petInfo)
    {
		petInfo = _petInfo;
		// A null pet leaves the cell's previous contents and selection display unchanged.
		if (petInfo != null)
        {
			CommonPetScreen petScreen = new CommonPetScreen(m_Ctrl.petCtrl);
			petScreen.UpdatePet(petInfo.petId, 0, 0, true, "");
			SetSelect(isOpen);
		}
	}

}
