/*
 * Drives one reusable cell of the pet list: Updata binds it to a pet and index, and a click
 * broadcasts that pet, index and the cell's marker so the owning screen can track the choice.
 */
using Data;
using SprotoType;

public class UIPutInPetItemScreen : SubScreenBase
{
	private UIPutInPetItemCtrl m_Ctrl;

	private PetInfo pet;

	private int index;

	public UIPutInPetItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
		: base(_ctrl, parameter)
	{
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UIPutInPetItemCtrl;
		m_Ctrl.select.SetActive(false);
		// Clearing first keeps a single listener even if OnInit runs again.
		m_Ctrl.btn.onClick.RemoveAllListeners();
		m_Ctrl.btn.onClick.AddListener(delegate
		{
			// The delegate reads pet and index at click time, so it reports whatever Updata last
			// bound.
			EventManager.OnClickPutIn.BroadcastMessage(pet, index, m_Ctrl.select);
		});
	}

	public void Updata(PetInfo _pet, int _index)
	{
		pet = _pet;
		index = _index;
		MonsterDefine monsterByID = Common.m_Configs.GetMonsterByID(pet.petId);
		if (monsterByID != null)
		{
			CommonPetScreen commonPetScreen = new CommonPetScreen(m_Ctrl.petCtrl);
			commonPetScreen.PetHeadImage(monsterByID.imageId);
			m_Ctrl._name.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(monsterByID.ID);
			m_Ctrl.level.text = string.Format(LanguageUtil.GetLanguageMsgByID(71101L), pet.trans, pet.level);
		}
	}
}
