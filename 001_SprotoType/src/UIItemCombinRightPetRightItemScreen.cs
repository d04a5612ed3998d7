/*
 * Drives one pet tile in the sacrifice picker. The tile shows either a carried pet (through
 * Updata) or a depot pet (through UpdataItem), never both. It displays the pet's head, the leavel
 * sprite when upstar is enabled, the disable overlay and the gou marker. gou is on when the shared
 * list of chosen pets contains this pet, and it refreshes whenever OnSacrificeInfo broadcasts a
 * new list. Clicking opens the sacrifice screen while fewer than three pets are chosen, after
 * rejecting pets that are in battle, in status 3, or locked.
 */
using Data;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIItemCombinRightPetRightItemScreen : SubScreenBase
{
	private UIItemCombinRightPetRightItemCtrl m_Ctrl;

	/// <summary>
	/// Carried pet shown on the tile, or null when the tile shows a depot pet.
	/// </summary>
	private SprotoType.PetInfo info;

	/// <summary>
	/// Depot pet shown on the tile. Updata and UpdataItem each set the other field to null.
	/// </summary>
	private SprotoType.PetInfo depotInfo;

	/// <summary>
	/// Depot slot index, compared against each chosen entry's petDepotIndex in isHavePet.
	/// </summary>
	private long petDepotIndex;

	/// <summary>
	/// Pets already chosen. Its Count caps selection at three.
	/// </summary>
	private List<ItemCombinRightDownPet> petInfos = new List<ItemCombinRightDownPet>();

	public UIItemCombinRightPetRightItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
	{
	}

	/// <summary>
	/// Hides all markers and the overlay, then wires the click handler and the global
	/// OnSacrificeInfo listener, which OnDestroy removes.
	/// </summary>
	protected override void OnInit()
	{
		base.OnInit();
		this.m_Ctrl = (this.ctrl as UIItemCombinRightPetRightItemCtrl);
		if (this.m_Ctrl.stage != null && this.m_Ctrl.stage.Count > 0)
		{
			foreach (GameObject current in this.m_Ctrl.stage)
			{
				current.SetActive(false);
			}
		}
		this.m_Ctrl.gou.SetActive(false);
		this.m_Ctrl.disable.SetActiveEx(false);
		this.m_Ctrl.btn.onClick.RemoveAllListeners();
		this.m_Ctrl.btn.onClick.AddListener(delegate
		{
			// Clicks do nothing once three pets are chosen.
			if (this.petInfos.Count < 3)
			{
				SprotoType.PetInfo petInfo = null;
				long index = 0L;
				// info takes priority over depotInfo, and index stays 0 for a carried pet.
				if (this.info != null)
				{
					petInfo = this.info;
				}
				else if (this.depotInfo != null)
				{
					petInfo = this.depotInfo;
					index = this.petDepotIndex;
				}
				if (petInfo != null)
				{
					// The checks run in order, and the first one that fails shows its tip and
					// stops.
					if (petInfo.status == (long)PetStatus.BATTLE)
					{
						UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70687L), true);
						return;
					}
					if (petInfo.status == 3L)
					{
						UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70688L), true);
						return;
					}
					if (petInfo.petLock == 1L)
					{
						UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70929L), true);
						return;
					}
					if (petInfo.status == 1L)
					{
						SingletonMono<GameUIManager>.Instance.OpenUI<UISacrificePetScreen>(new UISacrificePetScreenParameter(this.info, this.depotInfo, index), true);
					}
					else
					{
						SingletonMono<GameUIManager>.Instance.OpenUI<UISacrificePetScreen>(new UISacrificePetScreenParameter(this.info, this.depotInfo, index), true);
					}
				}
			}
		});
		EventManager.OnSacrificeInfo.AddEventListener(new Action<Dictionary<int, ItemCombinRightDownPet>, long>(this.OnSacrificeInfo));
	}

	/// <summary>
	/// Shows a depot pet. A null _depotInfo clears the tile to an empty head with everything
	/// hidden. The stage markers are not touched here.
	/// </summary>
	public void UpdataItem(SprotoType.PetInfo _depotInfo, List<ItemCombinRightDownPet> _petInfos, long _petDepotIndex)
	{
		this.petInfos = _petInfos;
		this.depotInfo = _depotInfo;
		this.petDepotIndex = _petDepotIndex;
		this.info = null;
		if (_depotInfo != null)
		{
			// A new CommonPetScreen wraps the shared petCtrl on each call just to set the head
			// image.
			CommonPetScreen commonPetScreen = new CommonPetScreen(this.m_Ctrl.petCtrl, null);
			commonPetScreen.PetHeadImage((int)this.depotInfo.imageId);
			Data.MonsterDefine monsterByID = Common.m_Configs.GetMonsterByID(this.depotInfo.petId, null);
			if (SingletonTemplate<DataManager>.Instance.isOpenPetUpStar)
			{
				this.m_Ctrl.leavel.sprite = UITool.GetLevelSprite(monsterByID, (int)this.depotInfo.petStar);
				this.m_Ctrl.leavel.SetNativeSize();
				this.m_Ctrl.leavel.SetActiveEx(true);
			}
			else
			{
				this.m_Ctrl.leavel.SetActiveEx(false);
			}
			// disable shows for a locked pet and is forced on when zfSave holds entries.
			this.m_Ctrl.disable.SetActiveEx(this.depotInfo.petLock == 1L);
			if (this.depotInfo.HasZfSave && this.depotInfo.zfSave.Count > 0)
			{
				this.m_Ctrl.disable.SetActiveEx(true);
			}
			// info was just set to null, so isHavePet matches by depot index.
			this.m_Ctrl.gou.SetActive(this.isHavePet(this.info, this.depotInfo, _petDepotIndex));
		}
		else
		{
			CommonPetScreen commonPetScreen2 = new CommonPetScreen(this.m_Ctrl.petCtrl, null);
			commonPetScreen2.PetHeadImage(0);
			this.m_Ctrl.leavel.SetActiveEx(false);
			this.m_Ctrl.gou.SetActive(false);
			this.m_Ctrl.disable.SetActiveEx(false);
		}
	}

	/// <summary>
	/// Shows a carried pet. A null _info clears the tile to an empty head, including the stage
	/// markers.
	/// </summary>
	public void Updata(SprotoType.PetInfo _info, List<ItemCombinRightDownPet> _petInfos, long _petDepotIndex = 0L)
	{
		this.petInfos = _petInfos;
		this.info = _info;
		this.depotInfo = null;
		this.petDepotIndex = _petDepotIndex;
		if (this.info != null)
		{
			CommonPetScreen commonPetScreen = new CommonPetScreen(this.m_Ctrl.petCtrl, null);
			commonPetScreen.PetHeadImage((int)this.info.imageId);
			// Status 3 lights stage[0] and status 2 lights stage[1]. All markers are hidden
			// first, so other statuses show none.
			if (this.m_Ctrl.stage != null && this.m_Ctrl.stage.Count > 0)
			{
				foreach (GameObject current in this.m_Ctrl.stage)
				{
					current.SetActive(false);
				}
			}
			long status = this.info.status;
			if (status != (long)PetStatus.BATTLE)
			{
				if (status == 3L)
				{
					this.m_Ctrl.stage[0].SetActive(true);
				}
			}
			else
			{
				this.m_Ctrl.stage[1].SetActive(true);
			}
			Data.MonsterDefine monsterByID = Common.m_Configs.GetMonsterByID(this.info.petId, null);
			if (SingletonTemplate<DataManager>.Instance.isOpenPetUpStar)
			{
				this.m_Ctrl.leavel.sprite = UITool.GetLevelSprite(monsterByID, (int)this.info.petStar);
				this.m_Ctrl.leavel.SetNativeSize();
				this.m_Ctrl.leavel.SetActiveEx(true);
			}
			else
			{
				this.m_Ctrl.leavel.SetActiveEx(false);
			}
			this.m_Ctrl.disable.SetActiveEx(this.info.petLock == 1L);
			if (this.info.HasZfSave && this.info.zfSave.Count > 0)
			{
				this.m_Ctrl.disable.SetActiveEx(true);
			}
			// With depotInfo set to null, isHavePet matches by petIndex.
			this.m_Ctrl.gou.SetActive(this.isHavePet(this.info, this.depotInfo, petDepotIndex));
		}
		else
		{
			CommonPetScreen commonPetScreen2 = new CommonPetScreen(this.m_Ctrl.petCtrl, null);
			commonPetScreen2.PetHeadImage(0);
			this.m_Ctrl.leavel.SetActiveEx(false);
			this.m_Ctrl.gou.SetActive(false);
			this.m_Ctrl.disable.SetActiveEx(false);
			if (this.m_Ctrl.stage != null && this.m_Ctrl.stage.Count > 0)
			{
				foreach (GameObject current in this.m_Ctrl.stage)
				{
					current.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Replaces the chosen list with the values of the broadcast dictionary and refreshes gou,
	/// comparing against the tile's stored petDepotIndex.
	/// </summary>
	private void OnSacrificeInfo(Dictionary<int, ItemCombinRightDownPet> _petInfos, long petDepotIndex)
	{
		this.petInfos = new List<ItemCombinRightDownPet>(_petInfos.Values);
		this.m_Ctrl.gou.SetActive(this.isHavePet(this.info, this.depotInfo, this.petDepotIndex));
	}

	/// <summary>
	/// Returns true when any chosen entry matches this tile. It matches by petIndex when both the
	/// tile and the entry carry a petInfo, and otherwise by petDepotIndex when both carry a depot
	/// pet. Example: a depot tile with index 4 matches an entry whose depotInfo is set and whose
	/// petDepotIndex is 4. A null or empty list returns false.
	/// </summary>
	private bool isHavePet(SprotoType.PetInfo _petInfo, SprotoType.PetInfo _depotInfo, long petDepotIndex)
	{
		if (this.petInfos != null && this.petInfos.Count > 0)
		{
			foreach (ItemCombinRightDownPet current in this.petInfos)
			{
				if (_petInfo != null && current.petInfo != null)
				{
					if (current.petInfo.petIndex == _petInfo.petIndex)
					{
						return true;
					}
				}
				else if (_depotInfo != null && current.depotInfo != null && current.petDepotIndex == petDepotIndex)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Removes the OnSacrificeInfo listener that OnInit added.
	/// </summary>
	protected override void OnDestroy()
	{
		base.OnDestroy();
		EventManager.OnSacrificeInfo.RemoveListener(new Action<Dictionary<int, ItemCombinRightDownPet>, long>(this.OnSacrificeInfo));
	}
}
