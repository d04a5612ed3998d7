/*
 * Lets the player choose pets with status 1 to hand to an NPC for a task. Each cell click arrives
 * through OnClickPutIn, which records choices in pairs together with the marker object to toggle.
 * In single-select mode the confirm button checks the chosen pet against the task's requirement
 * for that pet id, then sends the interaction and closes. The click listener is added in OnInit
 * and removed in OnClose.
 */
using System.Collections.Generic;
using Data;
using SprotoType;
using UnityEngine;

public class UIPutInPetScreen : ScreenBase
{
	private UIPutInPetCtrl m_Ctrl;

	private UIPutInPetScreenParameter m_Param;

	private List<PetInfo> petInfos = new List<PetInfo>();

	/// <summary>
	/// Chosen pets with the marker now showing each one; single-select uses key 0 only,
	/// multi-select uses the pet index passed by the cell.
	/// </summary>
	private Dictionary<int, PutInPet> pairs = new Dictionary<int, PutInPet>();

	public UIPutInPetScreen(ScreenParameter parameter)
		: base("UIPutInPet", parameter)
	{
	}

	protected override void OnLoadSuccessed()
	{
		base.OnLoadSuccessed();
		// m_Ctrl is set here and used by InitScreen and InitEvent, so loading must finish before
		// OnInit runs.
		m_Ctrl = ctrl as UIPutInPetCtrl;
		OnHuanPi();
	}

	private void OnHuanPi()
	{
		m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
		m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
		m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
		m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiputinpet"), "img_bg-TONGYONG");
		m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
		m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiputinpet"), "renwutu");
		m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiputinpet"), "renwutu3");
		m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
		m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Param = param as UIPutInPetScreenParameter;
		InitScreen();
		InitEvent();
	}

	private void InitEvent()
	{
		RegisterScreenClose(m_Ctrl.btnClose);
		EventManager.OnClickPutIn.AddEventListener(OnClickPutIn);
		m_Ctrl.putIn.onClick.AddListener(delegate
		{
			// Only single-select acts on confirm; multi-select choices are recorded but nothing is
			// sent here.
			if (m_Param.type == PutInType.Select)
			{
				// Confirming with nothing chosen shows a message and sends nothing.
				if (pairs.Count == 0)
				{
					UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70694L));
					return;
				}
				// Requirements are matched by pet id, and the first match decides: a level, trans
				// or reheatTimes shortfall shows its message and stops; otherwise the interaction
				// is sent and the screen closes. With no match, the screen stays open.
				foreach (TaskPetSet taskPet in SingletonTemplate<DataManager>.Instance.GetTaskPetList(m_Param.arg.taskId))
				{
					if (taskPet.petId != pairs[0].pet.petId)
					{
						continue;
					}
					if (pairs[0].pet.level < taskPet.petLevel)
					{
						UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71102L));
						break;
					}
					if (pairs[0].pet.trans < taskPet.petTrun)
					{
						UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71103L));
						break;
					}
					if (pairs[0].pet.reheatTimes < taskPet.reheatTimes)
					{
						UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71104L));
						break;
					}
					ClientSendProtocolMsg.SendNpcInteractPet(m_Param.npcId, m_Param.arg.scriptId, m_Param.arg.taskId, pairs[0].pet.petIndex);
					CloseSelf();
					break;
				}
			}
		});
	}

	private void InitScreen()
	{
		foreach (PetInfo value in Singleton<Role>.Instance.petInfos.Values)
		{
			// Only pets with status 1 are listed, in the order of the role's pet collection.
			if (value.status == 1)
			{
				petInfos.Add(value);
			}
		}
		m_Ctrl.reuseLayout.cellScreenBase = typeof(UIPutInPetItemScreen);
		m_Ctrl.reuseLayout.onUpdateCell += OnUpdatetem;
		m_Ctrl.reuseLayout.cellCount = petInfos.Count;
	}

	private void OnClickPutIn(PetInfo pet, int index, GameObject select)
	{
		if (m_Param.type == PutInType.Select)
		{
			// Clicking the pet already chosen keeps it; clicking another hides the old marker and
			// replaces entry 0.
			if (pairs.Count > 0)
			{
				if (pairs[0].pet != pet)
				{
					pairs[0].select.SetActive(false);
					PutInPet putInPet = new PutInPet();
					putInPet.pet = pet;
					putInPet.select = select;
					putInPet.select.SetActive(true);
					pairs[0] = putInPet;
				}
			}
			else
			{
				PutInPet putInPet2 = new PutInPet();
				putInPet2.pet = pet;
				putInPet2.select = select;
				putInPet2.select.SetActive(true);
				pairs.Add(0, putInPet2);
			}
		}
		else if (m_Param.type == PutInType.MultiSelect)
		{
			// Multi-select toggles: a second click on the same index hides its marker and drops
			// it.
			if (pairs.ContainsKey(index))
			{
				pairs[index].select.SetActive(false);
				pairs.Remove(index);
				return;
			}
			PutInPet putInPet3 = new PutInPet();
			putInPet3.pet = pet;
			putInPet3.select = select;
			putInPet3.select.SetActive(true);
			pairs.Add(index, putInPet3);
		}
	}

	private void OnUpdatetem(SubScreenBase subScreenBase, int index)
	{
		(subScreenBase as UIPutInPetItemScreen).Updata(petInfos[index], (int)petInfos[index].petIndex);
		// A reused cell starts unmarked: a chosen pet takes the highlight of the cell now showing it.
		foreach (PutInPet putInPet in pairs.Values)
		{
			if (putInPet.pet == petInfos[index])
			{
				// Rebinding select makes later toggles hide this cell's marker, not one from a
				// cell that showed the pet earlier.
				putInPet.select = (subScreenBase.ctrl as UIPutInPetItemCtrl).select;
				putInPet.select.SetActive(true);
			}
		}
	}

	protected override void OnClose()
	{
		base.OnClose();
		// Removes the listener InitEvent added, so cell clicks stop reaching a closed screen.
		EventManager.OnClickPutIn.RemoveListener(OnClickPutIn);
	}
}
