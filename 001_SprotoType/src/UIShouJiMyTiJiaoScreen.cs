/*
 * Lets the player pick a pet from the bag or from a depot page and place its photo in one album
 * slot, the slot given by UIShouJiMyTiJiaoScreenParameter.index. OnLoadSuccessed binds and skins
 * the controls. OnInit then wires the events, sets up a 5-cell bag list and a 20-cell depot list,
 * and requests the first depot page through the old or the new depot protocol, as the
 * openNewPetDepot config flag selects. Depot replies fill allInfo or allnewPetInfo and rebuild the
 * depot list; a cell choice arrives through OnShouJiTiJIao, which records it and fills the
 * preview. The confirm button sends the choice with the slot and closes the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Data;
using SprotoType;

public class UIShouJiMyTiJiaoScreen : ScreenBase
{
    private UIShouJiMyTiJiaoCtrl m_Ctrl;
    private Role role = Singleton<Role>.Instance;
    private UIShouJiMyTiJiaoScreenParameter m_Param;
    private Dictionary<long, PetInfo> petinfo;
    private Dictionary<long, PetDepotInfo> allInfo;
    private Dictionary<long, PetInfo> allnewPetInfo;
    /// <summary>
    /// Current depot page, one-based; OnLeft and OnRight keep it within 1..petDepotPlace.
    /// </summary>
    private int respotiPetDepotIndex = 1;
    private PetInfo petInfo;
    /// <summary>
    /// Key of the chosen pet as reported by OnShouJiTiJIao; it is sent when the pet did not come
    /// from the depot.
    /// </summary>
    private long petIndex;
    /// <summary>
    /// uniqueIndex of the chosen pet; it is sent when the pet came from the depot.
    /// </summary>
    private long uniqueIndex;
    /// <summary>
    /// True when the chosen pet came from a depot cell; it decides which request the confirm button
    /// sends.
    /// </summary>
    private bool isChangKu;
    /// <summary>
    /// Check mark of the currently chosen cell; it is hidden again when another cell is chosen.
    /// </summary>
    private Image imgGou;

    /// <summary>
    /// Read from config once, when the screen object is constructed, and used for every page
    /// request after that.
    /// </summary>
    private bool openNewPetDepot = Common.m_Configs.GetConfig().openNewPetDepot;
    public UIShouJiMyTiJiaoScreen(ScreenParameter parameter) : base("UIShouJiMyTiJiao", parameter)
    {
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIShouJiMyTiJiaoCtrl;
        // Skinning runs here because it needs m_Ctrl; OnInit also reads m_Ctrl, so it depends on
        // this method having run first.
        OnHuanPi();
    }

    /// <summary>
    /// Assigns a sprite from a named atlas bundle to each of huanPi.images 0 to 15. The indices
    /// must match the image slots in the control, so adding or moving an image means shifting these
    /// lines.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "img_chongwuxiangji_kuang");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "img_jiaoyisuo_biaoti");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_sy_gou");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "img_jiaoyisuo_biaoti");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_sy_gou");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petshow"), "img_fanye");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIShouJiMyTiJiaoScreenParameter;
        InitEvent();
        InitScreen();
        // Page 1 is requested through the protocol that the config flag selects; the reply arrives
        // on GetNewPetDepotInfo or GetPetDepotInfo, both registered in InitEvent just above.
        if (openNewPetDepot)
        {
            ClientSendProtocolMsg.SendGetNewPetDepotInfo(respotiPetDepotIndex, false, role.roleAttr.rid, false);

        }
        else
        {
            ClientSendProtocolMsg.SendGetPetDepotByPage(respotiPetDepotIndex, role.roleAttr.rid, false);
        }

    }

    /// <summary>
    /// 初始化Event
    /// </summary>
    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.GetPetDepotInfo.AddEventListener(OngetPetDepot);
        EventManager.GetNewPetDepotInfo.AddEventListener(GetNewPetDepotInfo);
        EventManager.OnShouJiTiJIao.AddEventListener(OnShouJiTiJIao);
        m_Ctrl.btnLeft.onClick.AddListener(OnLeft);
        m_Ctrl.btnRight.onClick.AddListener(OnRight);

        // With nothing chosen, the button does nothing. Otherwise a depot pet sends its
        // uniqueIndex and any other pet sends petIndex, each with the target slot, and the screen
        // closes without waiting for the reply.
        m_Ctrl.btn.onClick.AddListener(() =>
       {
           if (petInfo != null)
           {
               if (isChangKu)
               {
                   ClientSendProtocolMsg.SendUploadPetPhotoFromDepot(uniqueIndex, m_Param.index);
               }
               else
               {
                   ClientSendProtocolMsg.SendGetPetPhotoList(petIndex, m_Param.index);
               }
               CloseSelf();
           }
       }
       );
    }
    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitScreen()
    {
        // The preview parts stay hidden until OnShouJiTiJIao fills them for a chosen pet.
        GameObjectEx.SetActiveEx(m_Ctrl.raw, false);
        GameObjectEx.SetActiveEx(m_Ctrl.setProperty, false);
        GameObjectEx.SetActiveEx(m_Ctrl.imgLevel, false);

        // The bag dictionary is taken by reference from the role and is keyed from 1.
        petinfo = role.petInfos;
        m_Ctrl.reuseBag.cellScreenBase = typeof(UIShouJiMyTiJiaoBagItemScreen);
        m_Ctrl.reuseBag.onUpdateCell = OnUpdata;
        m_Ctrl.reuseBag.cellCount = 5;

        m_Ctrl.reuseBichu.cellScreenBase = typeof(UIShouJiMyTiJiaoBiChuItemScreen);
        // += adds this handler to whatever onUpdateCell already holds, unlike the plain assignment
        // used for the bag list.
        m_Ctrl.reuseBichu.onUpdateCell += new Action<SubScreenBase, int>(OnUpdateItem);
        m_Ctrl.reuseBichu.cellCount = 20;
    }
    private void ShowDepotPlace()
    {
        // The page is written back to the role as well as shown. Example: page 2 with
        // petDepotPlace 3 shows the localized label followed by 2/3.
        role.curPetDepotPage = respotiPetDepotIndex;
        m_Ctrl.txtPage.text = LanguageUtil.GetLanguageMsgByID(70360) + respotiPetDepotIndex + "/" + role.roleAttr.petDepotPlace;
    }
    #region 按钮点击按钮
    /// <summary>
    /// 左点击
    /// </summary>
    private void OnLeft()
    {
        // With a single page there is nowhere to move, so no request is sent and the label stays
        // as it is.
        if (role.roleAttr.petDepotPlace == 1)
        {
            return;
        }
        respotiPetDepotIndex--;
        // Wraps below the first page: with 3 pages, moving left from page 1 lands on page 3.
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
        // The label updates at once; the reply handler then calls ShowDepotPlace again with the
        // same page.
        ShowDepotPlace();
    }
    /// <summary>
    /// 右点击
    /// </summary>
    private void OnRight()
    {
        if (role.roleAttr.petDepotPlace == 1)
        {
            return;
        }
        respotiPetDepotIndex++;
        // Wraps past the last page: with 3 pages, moving right from page 3 returns to page 1.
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
    #endregion

    #region 按钮显示Item
    /// <summary>
    /// 更新我的格子
    /// </summary>
    /// <param name="subScreen"></param>
    /// <param name="index"></param>
    private void OnUpdata(SubScreenBase subScreen, int index)
    {
        UIShouJiMyTiJiaoBagItemScreen item = subScreen as UIShouJiMyTiJiaoBagItemScreen;
        // Cells 0 to 4 show bag keys 1 to 5, and a missing key shows an empty cell.
        if (petinfo.ContainsKey(index + 1))
        {
            item.Updata(petinfo[index + 1]);
        }
        else
        {
            item.Updata(null);
        }
    }
    /// <summary>
    /// 更新仓库格子
    /// </summary>
    /// <param name="subScreen"></param>
    /// <param name="index"></param>
    private void OnUpdateItem(SubScreenBase subScreen, int index)
    {
        UIShouJiMyTiJiaoBiChuItemScreen item = subScreen as UIShouJiMyTiJiaoBiChuItemScreen;
        // Old-protocol data in allInfo is used whenever it has an entry at this position. The
        // new-protocol dictionary is used only otherwise, and past the end of both the cell is
        // cleared. ElementAt takes entries by position, so the cell order follows the dictionary's
        // enumeration order, and each call walks the dictionary from the start.
        if (allInfo != null && allInfo.Count > index)
        {
            item.Updata(allInfo.ElementAt(index).Value.petInfo, (int)allInfo.ElementAt(index).Key, allInfo.ElementAt(index).Value.petDepotIndex);
        }
        else if (allnewPetInfo != null && allnewPetInfo.Count > index)
        {
            // For new-protocol entries, the dictionary key is passed as the second argument and
            // the pet's own petIndex as the third.
            item.Updata(allnewPetInfo.ElementAt(index).Value, (int)allnewPetInfo.ElementAt(index).Key, allnewPetInfo.ElementAt(index).Value.petIndex);

        }
        else
        {
            item.Updata(null, 0, 0L);
        }
    }
    #endregion

    #region 各种回调
    /// <summary>
    /// 返回仓库 传入index，uniqueIndex
    /// </summary>
    /// <param name="rid"></param>
    /// <param name="PetDepotInfo"></param>
    /// <param name="isAll"></param>
    private void OngetPetDepot(long rid, Dictionary<long, PetDepotInfo> PetDepotInfo, bool isAll)
    {
        // Only page replies (isAll false, as this screen asks) for this role's rid are taken.
        if (rid == role.roleAttr.rid && !isAll)
        {
            // The reply's dictionary is kept by reference, and the depot list is redrawn from it.
            allInfo = PetDepotInfo;
            m_Ctrl.reuseBichu.Rebuild();
            ShowDepotPlace();
        }
    }

    private void GetNewPetDepotInfo(long rid, NewPet_GetNewPetDepotInfo.response response)
    {
        // Only replies for the logged-in role that are single-page and not public are used.
        if (rid == Role.curLoginRid && !response.isAll && !response.isPublic)
        {
            allnewPetInfo = response.petInfoList;
            m_Ctrl.reuseBichu.Rebuild();
            ShowDepotPlace();
        }
    }

    /// <summary>
    /// 收集提交的总方法
    /// </summary>
    /// <param name="_petInfo"></param>
    /// <param name="index"></param>
    /// <param name="inDepot"></param>
    /// <param name="_gou"></param>
    private void OnShouJiTiJIao(PetInfo _petInfo, long index, bool inDepot, Image _gou)
    {
        // A Unity object converts to false when it is null or destroyed, so on the first choice,
        // or when the old cell was destroyed, there is nothing to hide.
        if (imgGou)
        {
            GameObjectEx.SetActiveEx(imgGou, false);
        }
        imgGou = _gou;
        GameObjectEx.SetActiveEx(imgGou, true);
        petInfo = _petInfo;
        // _petInfo is read without a null check, so the broadcaster must pass a real pet.
        uniqueIndex = _petInfo.uniqueIndex;
        petIndex = index;
        isChangKu = inDepot;
        // Hiding the key first replaces the previous preview model rather than adding another
        // under the same key.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("ZhaoXiangPet");
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("ZhaoXiangPet", m_Ctrl.raw, petInfo.imageId, 0, 1, 3, 0, 0, petInfo.lightEffectId, true);
        GameObjectEx.SetActiveEx(m_Ctrl.raw, true);
        m_Ctrl.txtLevel.text = LanguageUtil.GetLanguageMsgByID(31007, petInfo.trans, petInfo.level);
        m_Ctrl.setProperty.SetProperty(petInfo);
        GameObjectEx.SetActiveEx(m_Ctrl.setProperty, true);
        MonsterDefine defint = Common.m_Configs.GetMonsterByID(petInfo.petId);
        // The star badge is shown only when DataManager.isOpenPetUpStar is true, but its sprite is
        // set either way.
        GameObjectEx.SetActiveEx(m_Ctrl.imgLevel, SingletonTemplate<DataManager>.Instance.isOpenPetUpStar);
        m_Ctrl.imgLevel.sprite = UITool.GetLevelSprite(defint, (int)petInfo.petStar);
        string name = petInfo.name;
        // A pet with no custom name falls back to the name configured for its petId.
        if (string.IsNullOrEmpty(name))
        {
            name = SingletonTemplate<DataManager>.Instance.GetPetNameById(petInfo.petId);
        }
        m_Ctrl.txtName.text = name;
        m_Ctrl.txtHp.text = petInfo.hpMax.ToString();
        m_Ctrl.txtAtc.text = petInfo.physicalAttack.ToString();

        m_Ctrl.txtDef.text = petInfo.physicalDefense.ToString();

        m_Ctrl.txtAgi.text = petInfo.agile.ToString();

        // Example: a score of 120 is shown as the localized label, a colon, then 120.
        m_Ctrl.txtPoint.text = LanguageUtil.GetLanguageMsgByID(70276) + ":" + petInfo.score;
    }

    #endregion

    protected override void OnClose()
    {
        base.OnClose();
        // These removals mirror the listeners added in InitEvent, and the preview model under
        // ZhaoXiangPet is hidden so it does not outlive the screen.
        EventManager.GetPetDepotInfo.RemoveListener(OngetPetDepot);
        EventManager.OnShouJiTiJIao.RemoveListener(OnShouJiTiJIao);
        EventManager.GetNewPetDepotInfo.RemoveListener(GetNewPetDepotInfo);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("ZhaoXiangPet");

    }



}
