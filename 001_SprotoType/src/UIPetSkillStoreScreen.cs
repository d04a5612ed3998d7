/*
 * Shows a skill shop for one NPC: the skills it teaches come from the NPC's config and fill a
 * reusable list, and choosing an entry shows that skill's details, cost and description. The learn
 * button opens a pet picker, and the picked pet is checked against the skill's pet requirement and
 * the player's currency before a learn request is sent. The chosen entry is kept in npcArgs
 * between the item-click event and the pet callback. The event listener is added in OnInit and
 * removed in OnClose.
 */
using System.Collections.Generic;
using Data;

public class UIPetSkillStoreScreen : ScreenBase
{
	private UIPetSkillStoreCtrl m_Ctrl;
	private UIPetSkillStoreScreenParam m_Param;
	private List<npcArgs> npcArgsList;
	private npcArgs npcArgs;

	public UIPetSkillStoreScreen(ScreenParameter parameter)
		: base("UIPetSkillStore", parameter)
	{
	}

	protected override void OnLoadSuccessed()
	{
		base.OnLoadSuccessed();
		// m_Ctrl is set here and used by InitEvent and InitScreen, so loading must finish before
		// OnInit runs.
		m_Ctrl = ctrl as UIPetSkillStoreCtrl;
		OnHuanPi();
	}

	/// <summary>
	/// Gives each skinnable image slot a sprite from an asset bundle; slot numbers must match the
	/// order of images in the ctrl's huanPi list.
	/// </summary>
	private void OnHuanPi()
	{
		m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
		m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
		m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
		m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipetskillstore"), "img_bg-TONGYONG");
		m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipetskillstore"), "renwutu");
		m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipetskillstore"), "renwutu3");
		m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipetskillstore"), "img_jineng-kuang");
		m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipetskillstore"), "img_jiazaikuang");
		m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "stone");
		m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipetskillstore"), "img_bg-TONGYONG");
		m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipetskillstore"), "img_jineng-kuang");
		m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuru");
		m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "stone");
		m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Param = param as UIPetSkillStoreScreenParam;
		// The NPC's config supplies npcArgsList, one entry per skill it teaches, with its cost and
		// requirement.
		NpcDefine npcByID = Common.m_Configs.GetNpcByID(m_Param.npcId, null);
		npcArgsList = npcByID.npcArgs;
		InitEvent();
		InitScreen();
	}

	private void InitEvent()
	{
		RegisterScreenClose(m_Ctrl.btnClose);
		m_Ctrl.btnLearn.onClick.AddListener(OnClickOk);
		// This global event must be removed in OnClose, or a closed screen keeps handling item
		// clicks.
		EventManager.OnClickLearningSkillItem.AddEventListener(OnClickLearningSkillItem);
	}

	protected override void OnClose()
	{
		base.OnClose();
		EventManager.OnClickLearningSkillItem.RemoveListener(OnClickLearningSkillItem);
	}

	private void OnClickLearningSkillItem(npcArgs arg)
	{
		// Remembers the chosen entry for OnSelectPet, then rebuilds the shared skill panel and
		// shows the entry's currency icon, price and description.
		npcArgs = arg;
		SkillDefine skillByID = Common.m_Configs.GetSkillByID(arg.skillId, null);
		UICommonSkillScreen uICommonSkillScreen = new UICommonSkillScreen(m_Ctrl.commonSkillCtrl, new UICommonSkillScreenParameter(skillByID, arg.skillLevel));
		uICommonSkillScreen.Init();
		m_Ctrl.img.sprite = UITool.GetCurrencyImage(arg.skillCostType);
		m_Ctrl.price.text = arg.skillCost.ToString();
		m_Ctrl.info.text = SingletonTemplate<DataManager>.Instance.GetSkillDes(arg.skillId, arg.skillLevel);
	}

	private void InitScreen()
	{
		m_Ctrl.reuseLayout.cellScreenBase = typeof(UILearningSkillsItemScreen);
		m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
		m_Ctrl.reuseLayout.onSelectCell += OnSelectItem;
		m_Ctrl.reuseLayout.cellCount = npcArgsList.Count;
		// SelectCell is an enumerator, so it runs as a coroutine hosted by the ctrl component.
		m_Ctrl.StartCoroutine(m_Ctrl.reuseLayout.SelectCell(0));
	}

	private void OnClickOk()
	{
		// OnSelectPet is called back with the picked pet.
		SingletonMono<GameUIManager>.Instance.OpenUI<UISelectPetMsgBoxScreen>(new UISelectPetMsgBoxScreenParam(OnSelectPet, 0L, 0L, ShowPetType.bag, StatusType.noOperability, 20000000008L));
	}

	private void OnSelectPet(long petId, long petIndex, bool inDepot)
	{
		// A petIndex of 0 or less counts as no pet picked, and nothing happens.
		if (petIndex > 0)
		{
			MonsterDefine monsterByID = Common.m_Configs.GetMonsterByID((int)Singleton<Role>.Instance.petInfos[petIndex].petId);
			// Battle skill rows are keyed by skillId * 1000 + skillLevel, e.g. skill 12 at level 3
			// gives 12003.
			SkillBattleDefine skillBattleByID = Common.m_Configs.GetSkillBattleByID(npcArgs.skillId * 1000 + npcArgs.skillLevel);
			// A skillRequire of 0 or less lets any pet learn; otherwise the pet's monster imageId
			// must equal it. This check runs before the currency check, so only one message shows.
			if (npcArgs.skillRequire > 0 && monsterByID.imageId != npcArgs.skillRequire)
			{
				UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000191L), SingletonTemplate<DataManager>.Instance.GetPetNameById(monsterByID.ID), SingletonTemplate<DataManager>.Instance.GetSkillName(skillBattleByID)));
			}
			else if (!Singleton<RoleLogic>.Instance.CheckCurrencyEnough((RewardType)npcArgs.skillCostType, npcArgs.skillCost))
			{
				UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000193L), SingletonTemplate<DataManager>.Instance.GetPetNameById(monsterByID.ID), SingletonTemplate<DataManager>.Instance.GetSkillName(skillBattleByID)));
			}
			else
			{
				// Only after both checks pass is the request sent with the pet index, skill, level
				// and NPC id.
				ClientSendProtocolMsg.SendNewPetStudySkill(petIndex, npcArgs.skillId, npcArgs.skillLevel, m_Param.npcId);
			}
		}
	}

	/// <summary>
	/// Selecting a cell acts as clicking its item.
	/// </summary>
	private void OnSelectItem(SubScreenBase subScreenBase)
	{
		(subScreenBase as UILearningSkillsItemScreen).OnClick();
	}

	/// <summary>
	/// Cells are reused, so each update rebinds the cell to the entry at its current index.
	/// </summary>
	private void OnUpdateItem(SubScreenBase subScreenBase, int index)
	{
		(subScreenBase as UILearningSkillsItemScreen).Updata(npcArgsList[index]);
	}
}
