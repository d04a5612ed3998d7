/*
 * Builds a folding list of pet groups from the PetData config, sorted by each group's order value,
 * next to a right-hand info panel. The constructor sorts the groups, and OnInit creates the info
 * panel once, subscribes to OnClickPetItem and calls InitScreen. InitScreen wires the fold
 * layout's cell callbacks and counts, and when the screen was opened with a parameter it
 * broadcasts a click for the group that lists the requested pet. OnClickPetItem keeps one
 * highlight object active at a time, and SetRole passes a new role to the sub screens.
 */
using Data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIPetMapCtrl : UISubCtrlBase
{
    /// <summary>
    /// ReuseLayout
    /// </summary>
    public FoldReuseLayout foldReuseLayout;
    /// <summary>
    /// 右侧信息
    /// </summary>
    public UIPetMapInfoCtrl petMapInfoCtrl;

}

public class UIPetMapScreenParameter : ScreenParameter
{
    public int petId;
    public Role role;
    public UIPetMapScreenParameter(int _petId, Role _role)
    {
        petId = _petId;
        role = _role;
    }
}

public class UIPetMapScreen : SubScreenBase
{
    private UIPetMapCtrl m_Ctrl;
    private UIPetMapScreenParameter m_Param;
    
    private UIPetMapInfoScreen petMapInfoScreen;
    private UIPetMapGetPetScreen petMapGetPetScreen;
    
    private GameObject select;
    
    bool first = false;
    
    Role role;

    private Dictionary<int, PetDataDefine> m_newPetDict = new Dictionary<int, PetDataDefine>();

    public UIPetMapScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
        
        m_newPetDict.Clear();
        List<PetDataDefine> list = Common.m_Configs.PetData;
        // For each i from 0 to Count-1, the whole list is scanned for the first entry whose order
        // is i+1. Keys therefore run from 1 to Count in ascending order. An order outside 1..Count
        // is left out, and for a duplicate order only the first entry is kept, which the break
        // also relies on to avoid a duplicate Add.
        Dictionary<int, PetDataDefine> orderDict = new Dictionary<int, PetDataDefine>();
        for (int i = 0; i < list.Count; i++)
        {
            foreach (var item in list)
            {
                if (item.order == i +1)
                {
                    orderDict.Add(item.order, item);
                    break;
                }
            }
        }

        // Rekeys the groups to 0, 1, 2… in the order they were added, so a layout cell index maps
        // straight to a group. For example, orders 1, 2 and 5 in a list of three give keys 0 and
        // 1, and the order-5 group is not shown.
        int index = 0;
        foreach (var p in orderDict)
        {
            m_newPetDict.Add(index, p.Value );
            index += 1;
        }
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetMapCtrl;
        m_Param = param as UIPetMapScreenParameter;
        if (m_Param != null)
        {
            role = m_Param.role;
            first = true;
        }
        else
        {
            first = false;
        }
        if (petMapInfoScreen == null)
        {
            petMapInfoScreen = ctrl.parentScreen.CreateSubScreen<UIPetMapInfoScreen>(m_Ctrl.petMapInfoCtrl, null);
            petMapInfoScreen.SetRole(role);
        }
        
        // Added on every OnInit and removed again in OnDestroy.
        EventManager.OnClickPetItem.AddEventListener(OnClickPetItem);
        
        InitScreen();
    }
    /// <summary>
    /// 初始化
    /// </summary>
    private void InitScreen()
    {
        m_Ctrl.foldReuseLayout.cellScreenBase = typeof(UIBillboardBaseItemScreen);
        m_Ctrl.foldReuseLayout.subCellScreenBase = typeof(UIBillboardSubItemScreen);
        m_Ctrl.foldReuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.foldReuseLayout.onUpdateSubCell += OnUpdateSubItem;
        m_Ctrl.foldReuseLayout.cellCount = m_newPetDict.Count;
        // For each group, in index order, this list holds how many pet ids it has, so sub cell
        // index n of group fIndex reads PetId[n].
        List<int> _PetIds = new List<int>();


        foreach (var item in m_newPetDict)
        {
            _PetIds.Add(item.Value.PetId.Count);
        }
        m_Ctrl.foldReuseLayout.subCellCount = _PetIds;

        // Runs only on an init with a parameter. The first group that lists petId triggers a
        // broadcast with a null selection object, so the highlight here stays unchanged while
        // other listeners react. Clearing first stops a repeat, and if no group lists petId, first
        // stays true.
        if (first && m_Param != null)
        {
            foreach (var item in m_newPetDict)
            {
                var isHave = false;

                foreach (var i in item.Value.PetId)
                {
                    if (i == m_Param.petId)
                    {
                        var _monsterDefine = Common.m_Configs.GetMonsterByID(i);

                        EventManager.OnClickPetItem.BroadcastMessage(_monsterDefine, item.Value, null);
                        isHave = true;
                        break;
                    }
                }
                if (isHave) { first = false;break; }
            }
        }
    }
    /// <summary>
    /// 点击物品Item
    /// </summary>
    /// <param name="monster"></param>
    /// <param name="pet"></param>
    /// <param name="_select"></param>
    private void OnClickPetItem(MonsterDefine monster, PetDataDefine pet, GameObject _select)
    {
        // A null object, as sent by the initial broadcast, leaves the current highlight alone.
        // Otherwise the previous highlight is hidden and the new one shown, and the same object
        // clicked twice simply stays active.
        if (_select)
        {
            if (select)
            {
                select.SetActive(false);
            }
            select = _select;
            select.SetActive(true);
        }
    }
    /// <summary>
    /// 进入界面时 创建Item
    /// </summary>
    /// <param name="subScreenBase"></param>
    /// <param name="index"></param>
    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UIBillboardBaseItemScreen).UpdataItem(m_newPetDict[index], m_newPetDict[index].PetId.Count);
    }
    /// <summary>
    /// 创建子Item
    /// </summary>
    /// <param name="subScreenBase"></param>
    /// <param name="fIndex"></param>
    /// <param name="index"></param>
    private void OnUpdateSubItem(SubScreenBase subScreenBase, int fIndex, int index)
    {
        var item = subScreenBase as UIBillboardSubItemScreen;
        var pet = m_newPetDict[fIndex];
        // A pet id with no monster config leaves that sub cell without an update.
        var _monsterDefine = Common.m_Configs.GetMonsterByID(pet.PetId[index]);
        if (_monsterDefine != null)
        {
            item.UpdataItem(_monsterDefine, pet );
        }

    }
    /// <summary>
    /// 当角色发生变化时刷新
    /// </summary>
    /// <param name="_role"></param>
    public void SetRole(Role _role)
    {
        role = _role;
        // Each sub screen is only updated if it has been created.
        if(petMapGetPetScreen != null)
        {
            petMapGetPetScreen.SetRole(role);
        }
        if(petMapInfoScreen != null)
        {
            petMapInfoScreen.SetRole(role);
        }
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Matches the subscription made in OnInit, so a destroyed screen no longer receives pet
        // clicks.
        EventManager.OnClickPetItem.RemoveListener(OnClickPetItem);
    }
}
