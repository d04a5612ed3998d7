/*
 * Screen for picking one pet of a given species, from the bag or the depot, and submitting it to a
 * collection. OnInit reads the required point for that species, wires events, sets up a 5-cell bag
 * list and a 20-cell depot list, then requests depot page 1 through the old or new protocol
 * depending on openNewPetDepot. Server replies arrive as events, are stored in allInfo or
 * allnewPetInfo, and trigger a rebuild of the depot list. Cells show only pets whose species
 * matches and whose score reaches the required point. A cell click reaches OnShouJiTiJIao, which
 * records the choice and shows the pet's model and stats, and the confirm button uploads the
 * choice and closes the screen.
 */
using DG.Tweening;
using Data;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Inspector-assigned widgets for this screen: the two reuse lists, the paging buttons and label,
/// the model and stat displays, the confirm button and the skin component.
/// </summary>
public class UIShouJiBiChuTiJiaoCtrl : UICtrlBase
{
    public Button btnClose;

    public ReuseLayout reuseBag;

    public ReuseLayout reuseBichu;

    public Button btnLeft;

    public Button btnRight;

    public TextMeshProUGUI txtPage;

    public RawImage raw;

    public Image imgLevel;

    public UISetProperty setProperty;

    public TextMeshProUGUI txtName;

    public TextMeshProUGUI txtHp;

    public TextMeshProUGUI txtAtc;

    public TextMeshProUGUI txtDef;

    public TextMeshProUGUI txtAgi;

    public TextMeshProUGUI txtPoint;

    public Button btn;

    public UIImgHuanPi huanPi;
}

/// <summary>
/// Carries the species id to submit and the definition whose collectInfo gives that species its
/// required point.
/// </summary>
public class UIShouJiBiChuTiJiaoScreenParameter : ScreenParameter
{
    public long petId;

    public PetDataDefine petDataDefine;

    public UIShouJiBiChuTiJiaoScreenParameter(long _petId, PetDataDefine _petDataDefine)
    {
        petId = _petId;
        petDataDefine = _petDataDefine;
    }
}

public class UIShouJiBiChuTiJiaoScreen : ScreenBase
{
    private UIShouJiBiChuTiJiaoCtrl m_Ctrl;

    private UIShouJiBiChuTiJiaoScreenParameter m_Param;

    private Role role = Singleton<Role>.Instance;

    /// <summary>
    /// Bag pets keyed by slot, read in OnUpdata as cell index + 1.
    /// </summary>
    private Dictionary<long, SprotoType.PetInfo> petinfo;    

    /// <summary>
    /// Current depot page, 1-based, which wraps between 1 and role.roleAttr.petDepotPlace.
    /// </summary>
    private int respotiPetDepotIndex = 1;

    /// <summary>
    /// Page data from the old protocol; OnUpdateItem checks it before allnewPetInfo.
    /// </summary>
    private Dictionary<long, SprotoType.PetDepotInfo> allInfo;
    private Dictionary<long, SprotoType.PetInfo> allnewPetInfo;
    

    /// <summary>
    /// The current selection: petIndex is used for bag uploads and uniqueIndex for depot uploads,
    /// and isChangKu picks which one is sent.
    /// </summary>
    private SprotoType.PetInfo petInfo;
    private long petIndex;
    private long uniqueIndex;
    private bool isChangKu;
    private int score;

    /// <summary>
    /// Check image of the currently selected cell, kept so it can be hidden when a different cell
    /// is chosen.
    /// </summary>
    private Image imgGou;

    /// <summary>
    /// Read once when the screen is constructed; it decides which depot protocol is used for every
    /// page request and reply.
    /// </summary>
    private bool openNewPetDepot = Common.m_Configs.GetConfig().openNewPetDepot;

    public UIShouJiBiChuTiJiaoScreen(ScreenParameter parameter)
	: base("UIShouJiBiChuTiJiao", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIShouJiBiChuTiJiaoCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Assigns a sprite to each of the 20 huanPi image slots by position, so the slot order must
    /// match the prefab's images list.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "img_jiaoyisuo_biaoti");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_sy_gou");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "img_jingzhi");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "img_jiaoyisuo_biaoti");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_sy_gou");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "img_jingzhi");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "img_fanye");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_btn_quantity");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_btn_quantity");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "petshow_bichu_kuang");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
    }


    protected override void OnInit()
	{
		base.OnInit();
        m_Param = param as UIShouJiBiChuTiJiaoScreenParameter;

        // If no collectInfo entry matches the species, score stays 0 and every pet of that species
        // passes the score filter.
        foreach (var item in m_Param.petDataDefine.collectInfo)
        {
	        if (item.petId == m_Param.petId)
	        {
		        score = item.point;
		        break;
	        }
        }

        // InitEvent uses m_Ctrl, so it relies on OnLoadSuccessed having assigned it first.
        InitEvent();
		InitScreen();
        if (openNewPetDepot)
        {
            ClientSendProtocolMsg.SendGetNewPetDepotInfo(respotiPetDepotIndex, false, role.roleAttr.rid, false);
        }
        else
        {
            ClientSendProtocolMsg.SendGetPetDepotByPage(respotiPetDepotIndex, role.roleAttr.rid, false);
        }	
	}

	private void InitEvent()
	{
		RegisterScreenClose(m_Ctrl.btnClose);
		EventManager.GetPetDepotInfo.AddEventListener(OngetPetDepot);
        EventManager.GetNewPetDepotInfo.AddEventListener(GetNewPetDepotInfo);
        EventManager.OnShouJiTiJIao.AddEventListener(OnShouJiTiJIao);
		m_Ctrl.btnLeft.onClick.AddListener(OnLeft);
		m_Ctrl.btnRight.onClick.AddListener(OnRight);
		// Does nothing until a pet has been selected. A depot pet is uploaded by its uniqueIndex
		// and a bag pet by the index passed with the event.
		m_Ctrl.btn.onClick.AddListener(delegate
		{
			if (petInfo != null)
			{
				if (isChangKu)
				{
					ClientSendProtocolMsg.SendUploadPetCollectFromDepot(uniqueIndex);
					CloseSelf();
				}
				else
				{
					ClientSendProtocolMsg.SendUploadPetCollect(petIndex);
					CloseSelf();
				}
			}
		});
	}

	private void InitScreen()
	{
        // The model, stats and level icon stay hidden until OnShouJiTiJIao fills them.
        m_Ctrl.raw.SetActiveEx(false);
        m_Ctrl.setProperty.SetActiveEx(false);
        m_Ctrl.imgLevel.SetActiveEx(false);
        //满足条件的宠物背包数据
        petinfo = role.petInfos;
        m_Ctrl.reuseBag.cellScreenBase = typeof(UIShouJiBiChuTiJiaoBagItemScreen);
        m_Ctrl.reuseBag.onUpdateCell = OnUpdata;
        // Five bag cells map to petinfo keys 1 to 5.
        m_Ctrl.reuseBag.cellCount = 5;

		//满足条件的宠物仓库数据
        m_Ctrl.reuseBichu.cellScreenBase = typeof(UIShouJiBiChuTiJiaoCKuItemScreen);
        m_Ctrl.reuseBichu.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseBichu.cellCount = 20;


	}

	/// <summary>
	/// Saves the page to role.curPetDepotPage and shows the label followed by page/total, for
	/// example 3/5.
	/// </summary>
	private void ShowDepotPlace()
	{
		role.curPetDepotPage = respotiPetDepotIndex;
		m_Ctrl.txtPage.text = LanguageUtil.GetLanguageMsgByID(70360L) + respotiPetDepotIndex + "/" + role.roleAttr.petDepotPlace;
	}

	/// <summary>
	/// With only one page there is nothing to flip. For example, on page 1 of 4 the index drops to
	/// 0 and wraps to 4, a request for page 4 is sent, and the label changes right away without
	/// waiting for the reply.
	/// </summary>
	private void OnLeft()
	{
		if (role.roleAttr.petDepotPlace == 1)
		{
			return;
		}
		respotiPetDepotIndex--;
		if (respotiPetDepotIndex < 1)
		{
			respotiPetDepotIndex = (int)role.roleAttr.petDepotPlace;
        }

        if (openNewPetDepot)
        {
            ClientSendProtocolMsg.SendGetNewPetDepotInfo(respotiPetDepotIndex, false, role.roleAttr.rid, false);
        }
        else
        {
            ClientSendProtocolMsg.SendGetPetDepotByPage(respotiPetDepotIndex, role.roleAttr.rid, false);
        }
		ShowDepotPlace();
	}

	/// <summary>
	/// Wraps forward: on page 4 of 4 the index becomes 5 and resets to 1 before the request for
	/// that page is sent.
	/// </summary>
	private void OnRight()
	{
		if (role.roleAttr.petDepotPlace == 1)
		{
			return;
		}
		respotiPetDepotIndex++;
		if (respotiPetDepotIndex > role.roleAttr.petDepotPlace)
		{
			respotiPetDepotIndex = 1;
        }

        if (openNewPetDepot)
        {
            ClientSendProtocolMsg.SendGetNewPetDepotInfo(respotiPetDepotIndex, false, role.roleAttr.rid, false);
        }
        else
        {
            ClientSendProtocolMsg.SendGetPetDepotByPage(respotiPetDepotIndex, role.roleAttr.rid, false);
        }
		ShowDepotPlace();
	}


	/// <summary>
	/// Cell 0 reads bag key 1. The cell shows the pet only when the key exists, the species matches
	/// and the pet's score reaches the required point; otherwise it is emptied with null.
	/// </summary>
	private void OnUpdata(SubScreenBase subScreen,int index)
	{
		UIShouJiBiChuTiJiaoBagItemScreen itemScriptBagKu = subScreen as UIShouJiBiChuTiJiaoBagItemScreen;
		if (petinfo.ContainsKey(index + 1))
		{
			if (petinfo[index + 1].petId == m_Param.petId)
			{
				if (petinfo[index + 1].score >= score)
				{
					itemScriptBagKu.Updata(petinfo[index + 1]);
				}
				else
				{
					itemScriptBagKu.Updata(null);
				}
			}
			else
			{
				itemScriptBagKu.Updata(null);
			}
		}
		else
		{
			itemScriptBagKu.Updata(null);
		}
    }

	/// <summary>
	/// Picks the entry by its position in the dictionary's enumeration order. allInfo wins whenever
	/// it has more than index entries; otherwise allnewPetInfo is used. The key, cast to int,
	/// becomes the cell index, and the depot index comes from petDepotIndex in the old data or
	/// petIndex in the new data.
	/// </summary>
	private void OnUpdateItem(SubScreenBase subScreen, int index)
	{
        UIShouJiBiChuTiJiaoCKuItemScreen itemScript = subScreen as UIShouJiBiChuTiJiaoCKuItemScreen;
        if (allInfo != null && allInfo.Count > index)
        {

            if (allInfo.ElementAt(index).Value.petInfo.petId == m_Param.petId)
            {
                if (allInfo.ElementAt(index).Value.petInfo.score >= score)
                {
                    itemScript.Updata(allInfo.ElementAt(index).Value.petInfo, (int)allInfo.ElementAt(index).Key, allInfo.ElementAt(index).Value.petDepotIndex);
                }
                else
                {
                    itemScript.Updata(null, 0, 0L);
                }
            }
            else
            {
                itemScript.Updata(null, 0, 0L);
            }
        }
        else if(allnewPetInfo !=null && allnewPetInfo.Count > index)
        {
            if (allnewPetInfo.ElementAt(index).Value.petId == m_Param.petId)
            {
                if (allnewPetInfo.ElementAt(index).Value.score >= score)
                {
                    itemScript.Updata(allnewPetInfo.ElementAt(index).Value, (int)allnewPetInfo.ElementAt(index).Key, allnewPetInfo.ElementAt(index).Value.petIndex);
                }
                else
                {
                    itemScript.Updata(null, 0, 0L);
                }
            }
            else
            {
                itemScript.Updata(null, 0, 0L);
            }
        }
        else
        {
            itemScript.Updata(null, 0, 0L);
        }
    }

	/// <summary>
	/// Accepts only replies for this role that are not the all-pages variant, then stores the page,
	/// redraws the depot cells and refreshes the page label.
	/// </summary>
	private void OngetPetDepot(long rid, Dictionary<long, SprotoType.PetDepotInfo> PetDepotInfo, bool isAll)
	{
		if (rid == role.roleAttr.rid && !isAll)
		{
			allInfo = PetDepotInfo;
			m_Ctrl.reuseBichu.Rebuild(true, false, false, false);
			ShowDepotPlace();
		}
    }
    /// <summary>
    /// Matches the reply against Role.curLoginRid and skips all-pages and public replies before
    /// storing the list and redrawing.
    /// </summary>
    private void GetNewPetDepotInfo(long rid, SprotoType.NewPet_GetNewPetDepotInfo.response response)
    {
        if (rid == Role.curLoginRid && !response.isAll && !response.isPublic)
        {
            allnewPetInfo = response.petInfoList;
            m_Ctrl.reuseBichu.Rebuild(true, false, false, false);
            ShowDepotPlace();
        }
    }
    private void OnShouJiTiJIao(SprotoType.PetInfo _petInfo, long index, bool inDepot, Image _gou)
	{
        // Unity's bool conversion is false for a null or destroyed image, so the first selection
        // skips the hide.
        if (imgGou)
        {
            imgGou.SetActiveEx(false);
        }
        imgGou = _gou;
        imgGou.SetActiveEx(true);

        // Dereferences _petInfo, so the broadcaster must send a non-null pet.
        petInfo = _petInfo;
        uniqueIndex = _petInfo.uniqueIndex;
        petIndex = index;
        isChangKu = inDepot;


        // Hides any model already shown under the "BiChuPet" key before rendering the new pet into
        // the raw image.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("BiChuPet");
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("BiChuPet", m_Ctrl.raw, petInfo.imageId, 0, 1, 3, 0, 0, petInfo.lightEffectId, true, 2f, EUnityLayer.NewUiRole, 0, 0, null, 0);
        m_Ctrl.raw.SetActiveEx(true);

        m_Ctrl.setProperty.SetProperty(petInfo);
        m_Ctrl.setProperty.SetActiveEx(true);

        MonsterDefine monster = Common.m_Configs.GetMonsterByID(petInfo.petId, null);
        // The level icon is shown only when isOpenPetUpStar is on, but its sprite is set from the
        // pet's star either way.
        m_Ctrl.imgLevel.SetActiveEx(SingletonTemplate<DataManager>.Instance.isOpenPetUpStar);
        m_Ctrl.imgLevel.sprite = UITool.GetLevelSprite(monster, (int)petInfo.petStar);

        string name = petInfo.name;
        // An empty custom name falls back to the species name for the pet's id.
        if (string.IsNullOrEmpty(name))
        {
            name = SingletonTemplate<DataManager>.Instance.GetPetNameById(petInfo.petId);
        }
        m_Ctrl.txtName.text = name;
        m_Ctrl.txtHp.text = petInfo.hpMax.ToString();
        m_Ctrl.txtAtc.text = petInfo.physicalAttack.ToString();
        m_Ctrl.txtDef.text = petInfo.physicalDefense.ToString();
        m_Ctrl.txtAgi.text = petInfo.agile.ToString();
        m_Ctrl.txtPoint.text = LanguageUtil.GetLanguageMsgByID(70276L) + ":" + petInfo.score;
    }

	/// <summary>
	/// Removes the three listeners added in InitEvent and hides the "BiChuPet" model so it does not
	/// outlive the screen.
	/// </summary>
	protected override void OnClose()
	{
		base.OnClose();
		EventManager.GetPetDepotInfo.RemoveListener(OngetPetDepot);
        EventManager.OnShouJiTiJIao.RemoveListener(OnShouJiTiJIao);
        EventManager.GetNewPetDepotInfo.RemoveListener(GetNewPetDepotInfo);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("BiChuPet");
    }
}
