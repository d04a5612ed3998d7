/*
 * Lets the player pick one of their pets and one of its skills, then sends a request to take that
 * skill using an item. The pet list is a reuse layout of UIExtractSkillsPetItemScreen cells fed
 * from the role's pet dictionary. Clicking a cell raises OnClickExtractSkillsPetItem, which shows
 * the pet's name and rebuilds the skill rows. A chosen skill row arrives through OnShowSkillItem
 * and is kept in selectScreen. Confirm needs both a pet and a skill, and otherwise shows a tip.
 */
using SprotoType;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class UIExtractSkillsCtrl : UICtrlBase
{
    public ScrollRect scrollRect;
	public Button btnClose;
	public BattleSelectSkillItemCtrl skillItemCtrl;
	public ReuseLayout reuseLayout;
	public TMPro.TextMeshProUGUI petName;
	public Button btnOk;
	public UIImgHuanPi huanPi;
}


/// <summary>
/// Carries the item being used and the role whose pets are listed and whose rid is sent.
/// </summary>
public class UIExtractSkillsScreenParam : ScreenParameter
{
    public int itemIndex;
	public Role role;

	public UIExtractSkillsScreenParam(int _itemIndex,Role _role)
    {
		itemIndex = _itemIndex;
		role = _role;
    }
}

public class UIExtractSkillsScreen : ScreenBase
{
	private UIExtractSkillsCtrl m_Ctrl;
	private UIExtractSkillsScreenParam m_Param;

	public UIExtractSkillsScreen(ScreenParameter parameter) : base("UIExtractSkills", parameter) { }
	/// <summary>
	/// Holds the role's pets. Cells are filled by enumeration position, so cell order follows the
	/// dictionary's order.
	/// </summary>
	private Dictionary<long, PetInfo> petInfos;

	/// <summary>
	/// Skill rows are pooled here and reused by index across pet changes.
	/// </summary>
	List<BattleSelectSkillItemScreen> itemSkillList = new List<BattleSelectSkillItemScreen>();

	protected override void OnLoadSuccessed()
	{
		base.OnLoadSuccessed();

		m_Ctrl = ctrl as UIExtractSkillsCtrl;

		OnHuanPi();
	}

	/// <summary>
	/// Assigns sprites to image slots 0 to 13 from named bundles, and the order must match the
	/// images list on the control.
	/// </summary>
	private void OnHuanPi()
    {
		m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
		m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
		m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
		m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_extractskills"), "img_bg-TONGYONG");
		m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_extractskills"), "img-changtiao");
		m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_extractskills"), "img_jineng-yansheng");
		m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_extractskills"), "img_paiming_kuang");
		m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
		m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_extractskills"), "img_bg-TONGYONG");
		m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_extractskills"), "img-changtiao");
		m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_extractskills"), "img-changtiao2");


		m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
		m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
		m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_extractskills"), "img_jiantou2");


	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Param = param as UIExtractSkillsScreenParam;
		GameObjectEx.SetActiveEx(m_Ctrl.petName, false);

		InitEvent();
		InitScreen();
	}

	private void InitEvent()
	{
		RegisterScreenClose(m_Ctrl.btnClose);
		EventManager.OnClickExtractSkillsPetItem.AddEventListener(OnClickExtractSkillsPetItem);
		RegisterFEvent(EventManager.OnShowSkillItem.Register(OnShowSkillItem));
		m_Ctrl.btnOk.onClick.AddListener(() => {
		
			// The sent skill key packs id and level as skillId * 1000 + skillLev, so skill 12 at
			// level 3 becomes 12003. This stays unambiguous only while the level is below 1000.
			if (petInfo != null && selectScreen != null)
			{
				ClientSendProtocolMsg.SendGetPetSkillFromItem(petInfo.petIndex, m_Param.itemIndex, selectScreen.skillId * 1000 + selectScreen.skillLev, m_Param.role.roleAttr.rid);
				CloseSelf();
			}
			else
			{
				UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70698), true);
				return;
			}
			
		});
	}

	private void InitScreen()
	{
		petInfos = m_Param.role.petInfos;

		// 宠物列表
		m_Ctrl.reuseLayout.cellScreenBase = typeof(UIExtractSkillsPetItemScreen);
		m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
		m_Ctrl.reuseLayout.cellCount = petInfos.Count;
		m_Ctrl.reuseLayout.onSelectCell += OnSelectItem;
		if (petInfos.Count > 0)
        {
			// When there is at least one pet, the first cell is selected through a coroutine on
			// the control. OnSelectItem forwards a selected cell to its OnClick, which raises the
			// same event a tap would.
			m_Ctrl.StartCoroutine(m_Ctrl.reuseLayout.SelectCell(0, true));
		}
	}

	private void CreateItem(long skillId, long skillLevel, bool isCanShow, int index, List<SkillLimitInfoEx> skillLimit)
    {
		// times stays -1 when no limit entry matches this id and level. If several entries match,
		// the last one wins because the loop does not stop.
		int times = -1;
		if (skillLimit != null && skillLimit.Count > 0)
		{
			foreach (SkillLimitInfoEx info in skillLimit)
			{
				if (skillId == info.skillId && skillLevel == info.skillLevel)
				{
					times = (int)info.times;
				}
			}
		}

		// Rows already in the pool are reset and reused. A higher index instantiates a new copy of
		// the template row under the scroll content and adds it to the pool, so the pool only
		// grows.
		if (itemSkillList.Count > index)
		{
			itemSkillList[index].SetState(false);
			itemSkillList[index].isCanShow = isCanShow;
			itemSkillList[index].UpdateItem(skillId, skillLevel, times, RoleType.NONE);
			GameObjectEx.SetActiveEx(itemSkillList[index].ctrl, true);
		}
		else
		{
			BattleSelectSkillItemCtrl item = GameObject.Instantiate(m_Ctrl.skillItemCtrl, m_Ctrl.scrollRect.content);
			BattleSelectSkillItemScreen skillItemScreen = CreateSubScreen<BattleSelectSkillItemScreen>(item);
			skillItemScreen.SetState(false);
			skillItemScreen.isCanShow = isCanShow;
			skillItemScreen.UpdateItem(skillId, skillLevel, times, RoleType.NONE);
			itemSkillList.Add(skillItemScreen);
			GameObjectEx.SetActiveEx(item, true);
		}
	}

	private PetInfo petInfo;
	private void OnClickExtractSkillsPetItem(PetInfo _petInfo,GameObject obj)
    {
		// The chosen skill belonged to the previous pet, so it is cleared, and confirm refuses
		// until a new skill is picked.
		selectScreen = null;

		petInfo = _petInfo;

		// A pet without a custom name shows the name looked up from the monster config for its
		// petId.
		if (string.IsNullOrEmpty(_petInfo.name))
		{
			Data.MonsterDefine monsterDefine = Common.m_Configs.GetMonsterByID(_petInfo.petId);
			m_Ctrl.petName.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(monsterDefine.ID);
		}
		else
		{
			m_Ctrl.petName.text = _petInfo.name;
		}
		// All pooled rows are hidden first, so rows beyond the new pet's skill count stay hidden.
		foreach (BattleSelectSkillItemScreen itemScreen in itemSkillList)
		{
			GameObjectEx.SetActiveEx(itemScreen.ctrl, false);
		}

		List<SkillInfo> skills = _petInfo.skills;
		if (skills != null)
		{
			for (int i = 0; i < skills.Count; i++)
			{
				CreateItem(skills[i].skillId, skills[i].skillLevel, true, i, petInfo.skillLimitInfo);
			}
		}

		// The template row is hidden so that only its copies show.
		GameObjectEx.SetActiveEx(m_Ctrl.skillItemCtrl, false);
		GameObjectEx.SetActiveEx(m_Ctrl.petName, true);
	}

	private void OnSelectItem(SubScreenBase subScreenBase)
	{
		(subScreenBase as UIExtractSkillsPetItemScreen).OnClick();
	}

	/// <summary>
	/// index is a position in the dictionary's enumeration, reached by walking it with ElementAt.
	/// </summary>
	private void OnUpdateItem(SubScreenBase screenBase, int index)
	{
		(screenBase as UIExtractSkillsPetItemScreen).Updata(petInfos.ElementAt(index).Value);
	}

	BattleSelectSkillItemScreen selectScreen;
	/// <summary>
	/// Only the given row is put in the selected state, and all others are reset.
	/// </summary>
	private void OnShowSkillItem(BattleSelectSkillItemScreen screen)
    {
		selectScreen = screen;

		foreach (BattleSelectSkillItemScreen _screen in itemSkillList)
        {
			if (_screen != screen)
            {
				_screen.SetState(false);
			}
            else
            {
				_screen.SetState(true);
			}
        }
    }

	protected override void OnClose()
	{
		base.OnClose();
		// Removes the listener added in InitEvent before recycling this screen's own sprite
		// bundle.
		EventManager.OnClickExtractSkillsPetItem.RemoveListener(OnClickExtractSkillsPetItem);
		UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_extractskills"));
	}

}
