/*
 * Drives the pet ranking board. OnInit groups the pet rank config by pet in pet order and shows
 * one foldable row per pet. Clicking a pet sub row requests that pet's ranking, and the matching
 * response fills the rank list and shows the logged-in player's rank if it is listed. Clicking a
 * rank row requests that player's pet details.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using System.Linq;
using System;

/// <summary>
///  宠物排行长老点击后显示的界面布告栏逻辑
/// </summary>
public class UIBillboardPetDownScreen : SubScreenBase
{
    /// <summary> ctrl对象 </summary>
    private UIBillboardPetDownCtrl m_Ctrl;
    /// <summary> 选中的排行条目 </summary>
    private GameObject m_SelectCell ;
    /// <summary>
    /// Image id of the last clicked pet; responses carrying another imageId are dropped.
    /// </summary>
    private int imageId;
    /// <summary>
    /// Keyed by pet data id; ElementAt reads it in enumeration order, which the fold callbacks take
    /// as row order.
    /// </summary>
    private Dictionary<int, List<Data.PetRankDataDefine>> m_PetRank = new Dictionary<int, List<Data.PetRankDataDefine>>();
    /// <summary>
    /// Rank position from zero; OnUpdate looks entries up by row index.
    /// </summary>
    private Dictionary<long, SprotoType.newRankGetInfo> m_RankInfo = new Dictionary<long, SprotoType.newRankGetInfo>();
    /// <summary>
    /// Last clicked rank entry, compared by reference in OnUpdate; cleared when another pet is
    /// clicked.
    /// </summary>
    private SprotoType.newRankGetInfo clickInfo = null;
    private GameObject select;
    //------------生命周期---------------

    /// <summary>
    /// 构造函数
    /// </summary>
    public UIBillboardPetDownScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBillboardPetDownCtrl;
        m_Ctrl.txtPetName.text = "";
        // Must run before InitScreen, which takes its row counts from m_PetRank.
        InitRankData();
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<SprotoType.NewRank_GetNewRankInfo.response>(OnGetRankResponse);
        EventManager.OnClickTopItem.AddEventListener(OnClickCall);
        EventManager.OnClickPetItem.AddEventListener(OnClickPetItem);
    }

    /// <summary>
    /// First groups entries by petDataId, then for each order value from 1 to PetData.Count adds
    /// the first group whose pet has that order. Example: pet 5 with order 2 and pet 3 with order 1
    /// enter as 3, then 5. Groups whose order lies outside that range are left out.
    /// </summary>
    private void InitRankData()
    {
        m_PetRank.Clear();
        List<Data.PetRankDataDefine> petRankDefine = Common.m_Configs.PetRankData;
        Dictionary<int, List<Data.PetRankDataDefine>> tempPetRank = new Dictionary<int, List<Data.PetRankDataDefine>>();
        foreach (var item in petRankDefine)
        {
            if (tempPetRank.ContainsKey(item.petDataId))
            {
                tempPetRank[item.petDataId].Add(item);
            }
            else
            {
                tempPetRank.Add(item.petDataId, new List<Data.PetRankDataDefine>() { item });
            }
        }

        for (int i = 0; i < Common.m_Configs.PetData.Count; i++)
        {
            foreach (var item in tempPetRank)
            {
                if (Common.m_Configs.GetPetDataByID(item.Key).order == i + 1)
                {
                    m_PetRank.Add(item.Key, item.Value);
                    break;
                }
            }
        }
    }

    private void InitScreen()
    {
        m_Ctrl.FoldReuseLayout.cellScreenBase = typeof(UIBillboardBaseItemScreen);
        m_Ctrl.FoldReuseLayout.subCellScreenBase = typeof(UIBillboardSubItemScreen);
        m_Ctrl.FoldReuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.FoldReuseLayout.onUpdateSubCell += OnUpdateSubItem;
        m_Ctrl.FoldReuseLayout.cellCount = m_PetRank.Count;
        List<int> subCount = new List<int>();
        foreach (var item in m_PetRank)
        {
            subCount.Add(item.Value.Count);
        }
        m_Ctrl.FoldReuseLayout.subCellCount = subCount;

        m_Ctrl.reuseLayout.cellScreenBase = typeof(CreateFamilyItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdate;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UIBillboardBaseItemScreen).UpdataItem(Common.m_Configs.GetPetDataByID(m_PetRank.ElementAt(index).Key), m_PetRank.ElementAt(index).Value.Count);
    }
    /// <summary>
    /// fIndex picks the pet and index picks its index-th PetId entry; a monster id with no config
    /// leaves the row unchanged.
    /// </summary>
    private void OnUpdateSubItem(SubScreenBase subScreenBase, int fIndex, int index)
    {
        var item = subScreenBase as UIBillboardSubItemScreen;
        var petData = Common.m_Configs.GetPetDataByID(m_PetRank.ElementAt(fIndex).Key);
        var monsterData = Common.m_Configs.GetMonsterByID(petData.PetId[index]);
        if (monsterData != null)
        {
            item.UpdataItem(monsterData, petData);
        }
    }

    /// <summary>
    /// The rank shown is index + 1; the row is checked when its entry was the last one clicked.
    /// </summary>
    private void OnUpdate(SubScreenBase subScreen, int index)
    {
        var itemScreen = subScreen as CreateFamilyItemScreen;
        var check = clickInfo == m_RankInfo[index];

        itemScreen.UpdateItem(m_RankInfo[index], index + 1, check);
    }

    /// <summary>
    /// Clears first, so a null response ends as an empty, rebuilt list. A response for another
    /// imageId returns at once, with no rebuild and no MeTop. Otherwise entries are keyed 0, 1, 2
    /// in server order.
    /// </summary>
    private void OnGetRankResponse(SprotoType.NewRank_GetNewRankInfo.response response)
    {
        m_Ctrl.reuseLayout.cellCount = 0;
        m_RankInfo.Clear();
        if (response != null)
        {
            if (imageId != response.imageId)
            {
                return;
            }
            m_Ctrl.reuseLayout.SetActiveEx(true);
            if(response.rankList.Count > 0)
            {
                long index = 0;
                foreach (var item in response.rankList)
                {
                    m_RankInfo.Add(index, item);
                    index++;
                }
                m_Ctrl.reuseLayout.cellCount = m_RankInfo.Count;
            }

        }
        m_Ctrl.reuseLayout.Rebuild(true, true,false,false);
        MeTop();
    }

    /// <summary>
    /// On a rid match, txtTop shows the name and rank (key 4 gives rank 5) and txtMe is shown;
    /// otherwise txtMe stays hidden and txtTop keeps its old text.
    /// </summary>
    private void MeTop()
    {
        m_Ctrl.txtMe.SetActiveEx(false);
        if(m_RankInfo != null && m_RankInfo.Count > 0)
        {
            foreach (var item in m_RankInfo)
            {
                if(item.Value.rid == Role.curLoginRid)
                {
                    m_Ctrl.txtTop.text = string.Format("{0}  {1}",item.Value.name,item.Key + 1);
                    m_Ctrl.txtMe.SetActiveEx(true);
                    return;
                }
            }
        }

    }

    /// <summary>
    /// Ignores a null monster. Otherwise it moves the highlight, drops the clicked rank entry,
    /// hides the rank list until the response arrives, and requests type 2 when petRankOpenTwoTran
    /// is set, else type 1.
    /// </summary>
    private void OnClickPetItem(Data.MonsterDefine monster,Data.PetDataDefine petData, GameObject _select)
    {
        if(monster != null)
        {
            if(select)
            {
                select.SetActive(false);
            }
            select = _select;
            select.SetActive(true);
            clickInfo = null;
            m_Ctrl.txtPetName.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(monster.ID);
            imageId = monster.imageId;
            m_Ctrl.reuseLayout.SetActiveEx(false);
            int Type = 1;
            if(Common.m_Configs.GetConfig().petRankOpenTwoTran)
            {
                Type = 2;
            }
            ClientSendProtocolMsg.SendGetRankDetailInfo(Type, imageId);
        }
    }

    /// <summary>
    /// Moves the highlight, keeps the entry for OnUpdate's check, and requests the pet by rid and
    /// uniqueIndex.
    /// </summary>
    private void OnClickCall(GameObject select, SprotoType.newRankGetInfo rankInfo)
    {
        if (m_SelectCell != null)
        {
            m_SelectCell.SetActive(false);
        }
        m_SelectCell = select;
        clickInfo = rankInfo;
        m_SelectCell.SetActive(true);
        ClientSendProtocolMsg.SendPetInfo(rankInfo.rid, rankInfo.uniqueIndex);//消息
    }
    /// <summary>
    /// Removes the handlers InitEvent registered.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnClickTopItem.RemoveListener(OnClickCall);
        EventManager.OnClickPetItem.RemoveListener(OnClickPetItem);
        EventManager.UnRegSprotoEvent<SprotoType.NewRank_GetNewRankInfo.response>(OnGetRankResponse);
    }
}
