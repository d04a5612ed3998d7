/*
 * Shows pets that satisfy the selected KillPetDefine in two grids: bagLayout lists eligible pets
 * from Role.Instance.petInfos, reuseLayout lists eligible pets from one depot page. Picking a
 * sacrifice entry stores killPet, resets to depot page 1, requests that page from the server and
 * filters the role's pets at once; the depot reply comes back through GetPetDepotInfo or
 * GetNewPetDepotInfo, which rebuild the dropdown and depot grid. OnSacrificeInfo supplies the list
 * handed to every cell in both grids. Listeners and the dropdown are released in OnDestroy.
 */
using System.Collections.Generic;
using Data;
using DG.Tweening;
using Sproto;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.UI;

public class UIItemCombinRightRightPetScreen : SubScreenBase
{
    private UIItemCombinRightRightPetCtrl m_Ctrl;
    public UIItemCombinRightRightPetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIItemCombinRightRightPetCtrl;
        InitScreen();
        InitEvent();
    }

    private void InitEvent()
    {
        // A Pet_PetInfo request re-runs the filtering, so pet changes refresh both grids.
        MessageRoute.Reg(typeof(SprotoType.Pet_PetInfo.request),PetInfoChangeA);
        EventManager.OnClickSacrificeItem.AddEventListener(OnClickSacrificeItem);
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);
        EventManager.OnSacrificeInfo.AddEventListener(OnSacrificeInfo);
        EventManager.GetPetDepotInfo.AddEventListener(OngetPetDepot);
        EventManager.GetNewPetDepotInfo.AddEventListener(GetNewPetDepotInfo);
    }

    private void InitScreen()
    {
        m_Ctrl.bagLayout.cellScreenBase = typeof(UIItemCombinRightPetRightItemScreen);
        m_Ctrl.bagLayout.onUpdateCell += OnUpdateBagItem;
        // Grid for pets carried by the role, filled by OnUpdateBagItem.
        m_Ctrl.bagLayout.cellCount = 5;

        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIItemCombinRightPetRightItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // Grid for depot pets, filled by OnUpdateItem from allInfo or allnewPetInfo.
        m_Ctrl.reuseLayout.cellCount = 20;
    }

    private void OngetPetDepot(long rid,Dictionary<long,SprotoType.PetDepotInfo> PetDepotInfo,bool isAll)
    {
        // Replies for any other role id are ignored; isAll is not used here.
        if (rid!=Role.curLoginRid)
        {
            return;
        }

        ShowDepot(PetDepotInfo);
        
    }

    private void GetNewPetDepotInfo(long rid, SprotoType.NewPet_GetNewPetDepotInfo.response response)
    {
        if (rid!=Role.curLoginRid)
        {
            return;
        }
        
        // Only the non-all, non-public reply fills the depot grid.
        if (!response.isAll && !response.isPublic)
        {
            ShowDepot(response.petInfoList);
        }
        
    }

    /// <summary>
    /// Old-protocol path: rebuilds the dropdown, then keeps eligible depot entries in allInfo;
    /// allnewPetInfo is cleared so OnUpdateItem reads only allInfo.
    /// </summary>
    private void ShowDepot(Dictionary<long, SprotoType.PetDepotInfo> PetDepotInfos)
    {
        List<string> _strings=new List<string>();
        // One dropdown label per depot place, the base text plus a 1-based number; 3 places give
        // suffixes 1, 2 and 3.
        for (int i = 0; i < Role.Instance.roleAttr.petDepotPlace; i++)
        {
            _strings.Add(LanguageUtil.GetLanguageMsgByID(70360) + (i + 1).ToString());
        }

        // The current page index is preselected so the dropdown keeps the user's choice after each
        // reply.
        CommonDropDownScreenParam _param=new CommonDropDownScreenParam(_strings, respotiPetDepotIndex, false, "");
        if (dropDownScreen!=null)
        {
            // The old dropdown screen is destroyed before a new one is created on the same
            // control.
            dropDownScreen.Destroy();
        }
        dropDownScreen=new CommonDropDownScreen(m_Ctrl.dropDown ,_param);
        dropDownScreen.Init();
        allInfo.Clear();
        allnewPetInfo.Clear();
        // With no sacrifice entry chosen both lists stay empty and the grid shows only empty
        // cells.
        if (killPet!=null)
        {
            if (PetDepotInfos.Count>0)
            {
                foreach (var _PetDepotInfo in PetDepotInfos)
                {
                    if (Eligibility(_PetDepotInfo.Value.petInfo))
                    {
                        allInfo.Add(_PetDepotInfo.Value);
                    }
                }
            }
        }
        
        
        m_Ctrl.reuseLayout.Rebuild();
    }

    /// <summary>
    /// New-protocol path: same as the overload above but fills allnewPetInfo and leaves allInfo
    /// empty.
    /// </summary>
    private void ShowDepot(Dictionary<long, SprotoType.PetInfo> _petInfos)
    {
        List<string> _strings=new List<string>();
        for (int i = 0; i < Role.Instance.roleAttr.petDepotPlace; i++)
        {
            _strings.Add(LanguageUtil.GetLanguageMsgByID(70360) + (i + 1).ToString());
        }

        CommonDropDownScreenParam _param=new CommonDropDownScreenParam(_strings, respotiPetDepotIndex, false, "");
        if (dropDownScreen!=null)
        {
            dropDownScreen.Destroy();
        }
        dropDownScreen=new CommonDropDownScreen(m_Ctrl.dropDown ,_param);
        dropDownScreen.Init();
        allInfo.Clear();
        allnewPetInfo.Clear();
        if (killPet!=null)
        {
            if (_petInfos.Count>0)
            {
                foreach (var _PetDepotInfo in _petInfos)
                {
                    if (Eligibility(_PetDepotInfo.Value))
                    {
                        allnewPetInfo.Add(_PetDepotInfo.Value);
                    }
                }
            }
        }
        m_Ctrl.reuseLayout.Rebuild();
    }

    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        var uiItemCombinRightPetRightItemScreen = screenBase as UIItemCombinRightPetRightItemScreen;
        // allInfo is checked first; since only one list is filled per reply, the other branch
        // applies only when allInfo is empty.
        if (allInfo.Count>index)
        {
            uiItemCombinRightPetRightItemScreen.UpdataItem(allInfo[index].petInfo,petInfos,allInfo[index].petInfo.uniqueIndex);
        }
        else if (allnewPetInfo.Count>index)
        {
            uiItemCombinRightPetRightItemScreen.UpdataItem(allnewPetInfo[index],petInfos,allnewPetInfo[index].uniqueIndex);
        }
        else
        {
            // Cells past the end of the list are drawn with a null pet.
            uiItemCombinRightPetRightItemScreen.UpdataItem(null,petInfos,0);
        }
    }

    private void OnUpdateBagItem(SubScreenBase screenBase, int index)
    {
        var uiItemCombinRightRightRightPet = screenBase as UIItemCombinRightPetRightItemScreen;
        // Cells past the number of eligible role pets get a null pet.
        if (petinfo.Count>index)
        {
            uiItemCombinRightRightRightPet.Updata(petinfo[index],petInfos,0);
        }
        else
        {
            uiItemCombinRightRightRightPet.Updata(null,petInfos,0);
        }
    }

    /// <summary>
    /// Also called from PetInfoChangeA with null item and select, which this method never reads.
    /// </summary>
    private void OnClickSacrificeItem(KillItemDefine killItem,KillPetDefine _killPet,GameObject _select)
    {
        
        killPet = _killPet;
        // Every new sacrifice choice returns to the first depot page: index 0 in the dropdown,
        // page 1 on the role.
        respotiPetDepotIndex = 0;
        Role.Instance.curPetDepotPage = 1;
        // Config picks which depot request is sent; its reply arrives later through OngetPetDepot
        // or GetNewPetDepotInfo.
        if (Common.m_Configs.GetConfig().openNewPetDepot)
        {
            ClientSendProtocolMsg.SendGetNewPetDepotInfo(1,false,0);
        }
        else
        {
            ClientSendProtocolMsg.SendGetPetDepotByPage(1);
        }
        
        // The role's own pets are filtered synchronously, without waiting for the depot reply.
        Dictionary<long, SprotoType.PetInfo> _dictionary = Role.Instance.petInfos;
        petinfo.Clear();
        if (killPet!=null)
        {
            if (_dictionary.Count>0)
            {
                foreach (var _petInfo in _dictionary)
                {
                    if (Eligibility(_petInfo.Value))
                    {
                        petinfo.Add(_petInfo.Value);
                    }
                }
            }
        }
        m_Ctrl.bagLayout.Rebuild();
    }

    /// <summary>
    /// Locked entries are ignored; the page is the dropdown index plus 1, so index 2 requests page
    /// 3.
    /// </summary>
    private void OnClickDropDownItem(string str, int index, bool isLock, string sign)
    {
        if (!isLock)
        {
            respotiPetDepotIndex = index;
            Role.Instance.curPetDepotPage = index + 1;
            ClientSendProtocolMsg.SendGetPetDepotByPage(Role.Instance.curPetDepotPage);
        }
    }

    //洗炼符合条件的宠物
    private bool Eligibility(SprotoType.PetInfo pet)
    {
        // Rules are checked in order: killInfo, killForAllInfo, then reheatForAllInfo, and the
        // first list that passes wins. With no killPet nothing is eligible.
        if (killPet != null)
        {
            if (killPet.killInfo.Count>0)
            {
                foreach (var _KillPetInfo in killPet.killInfo)
                {
                    // Exact pet id and a score at least the required point. Example: point 100,
                    // pet score 120 passes.
                    if (_KillPetInfo.petId==pet.petId && _KillPetInfo.point<=pet.score)
                    {
                        return true;
                    }
                }
            }

            if (killPet.killForAllInfo.Count>0)
            {
                foreach (var _KillPetInfo in killPet.killForAllInfo)
                {

                    // Star used for matching; a monster quality of 1 or 2 overrides the pet's star
                    // with 6 or 7.
                    long _starInt = pet.petStar;
                    // Looked up again for every killForAllInfo entry, with the same result each
                    // time.
                    MonsterDefine _monsterDefine= Common.m_Configs.GetMonsterByID(pet.petId);
                                        
                    if (_monsterDefine.quality == 1)
                    {
                        _starInt = 6;
                    }
                    else if (_monsterDefine.quality == 2)
                    {
                        _starInt = 7;
                    }

                    if (_KillPetInfo.point<=pet.score && _KillPetInfo.star==_starInt)
                    {
                        return true;
                    }

                    // An entry with star 0 accepts any star once the score reaches its point.
                    if (_KillPetInfo.star == 0 && _KillPetInfo.point<=pet.score)
                    {
                        return true;
                    }
                }
            }

            // Once this list is non-empty its result is returned directly, even when no entry
            // matches the pet.
            if (killPet.reheatForAllInfo.Count>0)
            {
                PetLogic _petLogic = PetLogic.Instance;

                // Stays 0 when no entry has this petId; that 0 is still passed to the calculation.
                float _snum = 0;//需求数
                //先找出需求数量
                foreach (var _kp in killPet.reheatForAllInfo)
                {
                    if (_kp.petId==pet.petId)
                    {
                        _snum = _kp.snum; break;
                    }
                }
                
                // Eligible when the recycle count computed from reheat times, image id, star and
                // the required number is above 0.
                return _petLogic.calePetReheatRecyleNum((int)pet.reheatTimes, (int)pet.imageId,
                    _petLogic.GetPetStarStar(pet), _snum)>0;
            }
            
        }

        return false;
    }

    /// <summary>
    /// Snapshot of the dictionary's values, passed to every cell of both grids on their next
    /// redraw; it does not rebuild here.
    /// </summary>
    private void OnSacrificeInfo(Dictionary<int, ItemCombinRightDownPet> _petInfo,long _index)
    {
        petInfos = new List<ItemCombinRightDownPet>(_petInfo.Values);
    }



    private void PetInfoChangeA(MessageRouteArg arg)
    {
        
        // Reuses the stored killPet, which also resets the depot to page 1 and sends a fresh depot
        // request.
        OnClickSacrificeItem(null,killPet,null);
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(SprotoType.Pet_PetInfo.request),PetInfoChangeA);
        EventManager.OnClickSacrificeItem.RemoveListener(OnClickSacrificeItem);
        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);
        EventManager.OnSacrificeInfo.RemoveListener(OnSacrificeInfo);
        EventManager.GetPetDepotInfo.RemoveListener(OngetPetDepot);
        EventManager.GetNewPetDepotInfo.RemoveListener(GetNewPetDepotInfo);
        if (dropDownScreen!=null)
        {
            dropDownScreen.Destroy();
        }
    }

    /// <summary>
    /// Zero-based dropdown index of the shown depot page.
    /// </summary>
    private int respotiPetDepotIndex;
    private CommonDropDownScreen dropDownScreen;
    /// <summary>
    /// Current sacrifice rule set; null until one is picked, which keeps all pet lists empty.
    /// </summary>
    private KillPetDefine killPet;

    /// <summary>
    /// Eligible pets carried by the role, shown in bagLayout.
    /// </summary>
    List<SprotoType.PetInfo> petinfo=new List<SprotoType.PetInfo>();
    /// <summary>
    /// Eligible depot entries from the old protocol; allnewPetInfo holds those from the new one.
    /// </summary>
    List<SprotoType.PetDepotInfo> allInfo=new List<SprotoType.PetDepotInfo>();
    List<SprotoType.PetInfo> allnewPetInfo=new List<SprotoType.PetInfo>();
    List<ItemCombinRightDownPet> petInfos=new List<ItemCombinRightDownPet>();
}
