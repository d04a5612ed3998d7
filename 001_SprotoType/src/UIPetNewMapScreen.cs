/*
 * Hosts the pet map. It orders the configured pet groups by their order field and shows them as a
 * folding list whose cells are groups and whose sub-cells are each group's pets. It also creates
 * the left UIPetNewMapInfoScreen with the role from its parameter. Selection travels through
 * EventManager.OnClickPetItem: list items broadcast it, this screen moves the highlight, and the
 * info screen redraws. When opened with a pet id, it broadcasts that pet once so the panels start
 * on it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Data;

/// <summary>
/// 造化星灵图副屏
/// </summary>
public class UIPetNewMapScreen : SubScreenBase
{
    private UIPetNewMapCtrl m_Ctrl;
    private UIPetNewMapScreenParameter m_Param;
    private UIPetNewMapInfoScreen petMapInfoScreen;
    /// <summary>
    /// Highlight object of the current list item; it is hidden when another item is selected.
    /// </summary>
    private GameObject select;
    /// <summary>
    /// True while a jump to a requested pet is pending; cleared once the pet is found.
    /// </summary>
    private bool first;
    private Role role;

    //神侠图鉴包含的宠物字典
    private Dictionary<int, PetDataDefine> m_newPetDict = new Dictionary<int, PetDataDefine>();

    public UIPetNewMapScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_newPetDict.Clear();
        //创建集合用于存放所有宠物数据
        List<PetDataDefine> allPetList = Common.m_Configs.PetData;
        //创建一个临时的排序字典,key为序号,value为宠物数据
        Dictionary<int, PetDataDefine> newDict = new Dictionary<int, PetDataDefine>();
        //遍历集合
        for (int i = 0; i < allPetList.Count; i++)
        {
            //遍历集合的数据
            foreach (PetDataDefine petData in allPetList)
            {
                //找到对应顺序的宠物
                if (petData.order == i + 1)
                {
                    //储存到临时的排序字典
                    newDict.Add(petData.order, petData);
                    // Stopping at the first match means entries sharing an order never add a
                    // duplicate key; orders outside 1 to the list count are never matched and drop
                    // out, so orders 1, 2, 4 in a three-entry list keep only the first two.
                    break;
                }
            }
        }
        //创建一个序号后储存在一个新的字典用于后续的使用和数据清理
        int tempNum = 0;
        // Re-keys the kept groups from 0 so a list cell index maps straight to a group.
        foreach (KeyValuePair<int, PetDataDefine> petData in newDict)
        {
            m_newPetDict.Add(tempNum, petData.Value);
            tempNum++;
        }
    }
    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetNewMapCtrl;
        m_Param = param as UIPetNewMapScreenParameter;
        InitEvent();
        InitScreen();
    }
    /// <summary>
    /// 监听事件
    /// </summary>
    private void InitEvent()
    {
        EventManager.OnClickPetItem.AddEventListener(OnClickPetItem);
    }
    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitScreen()
    {
        role = m_Param.role;
        //如果从其他界面带来的参数不为空 证明跳转过来的 需要进行跳转到相应位置
        if (m_Param != null)
        {
            first = true;
        }
        else
        {
            first = false;
        }
        //创建界面
        if (petMapInfoScreen == null)
        {
            // Created once under the parent screen and given the role right away, before the jump
            // broadcast below.
            petMapInfoScreen = ctrl.parentScreen.CreateSubScreen<UIPetNewMapInfoScreen>(m_Ctrl.newMapInfoCtrl);
            petMapInfoScreen.SetRole(role);
        }
        //初始化滑动层
        m_Ctrl.foldReuseLayout.cellScreenBase = typeof(UIBillboardBaseItemScreen);
        m_Ctrl.foldReuseLayout.subCellScreenBase = typeof(UIBillboardSubItemScreen);
        m_Ctrl.foldReuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.foldReuseLayout.onUpdateSubCell += OnUpdateSubItem;
        // One top-level cell per group; subCellCount gets each group's PetId count, collected by
        // enumerating m_newPetDict, so groups with 3 and 5 pets give [3, 5].
        m_Ctrl.foldReuseLayout.cellCount = m_newPetDict.Count;
        List<int> allCount = new List<int>();
        //遍历所有储存的对应数量
        foreach (KeyValuePair<int, PetDataDefine> kv in m_newPetDict)
        {
            allCount.Add(kv.Value.PetId.Count);
        }
        //设置每个大版块的子版块数量
        m_Ctrl.foldReuseLayout.subCellCount = allCount;

        //在第一次并且带来参数的时候
        if (first && m_Param != null)
        {
            //遍历所有储存的数据
            foreach (KeyValuePair<int, PetDataDefine> petData in m_newPetDict)
            {
                //标记是否找到了宠物
                bool isFindPet = false;
                //遍历宠物的列表
                foreach (long petIDInfo in petData.Value.PetId)
                {
                    //找到了正确的宠物
                    if (petIDInfo == m_Param.petId)
                    {
                        MonsterDefine monsterDefine = Common.m_Configs.GetMonsterByID(petIDInfo);
                        // The broadcast passes no select object, so this screen's handler leaves
                        // the highlight alone while the info screen shows the pet.
                        EventManager.OnClickPetItem.BroadcastMessage(monsterDefine, petData.Value, null);
                        isFindPet = true;
                        break;
                    }
                }

                //继续下一步
                if (isFindPet)
                {
                    // Only the first group containing the pet is used, and first is cleared so the
                    // jump is not repeated.
                    first = false;
                    break;
                }
            }
        }
    }
    /// <summary>
    /// 刷新滑动列表大版块
    /// </summary>
    /// <param name="index"></param>
    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        UIBillboardBaseItemScreen item = subScreenBase as UIBillboardBaseItemScreen;
        // index is a group key from 0 to cellCount - 1; the cell gets the group and its pet count.
        item.UpdataItem(m_newPetDict[index], m_newPetDict[index].PetId.Count);
    }

    /// <summary>
    /// 刷新滑动列表小版块
    /// </summary>
    /// <param name="subScreenBase"></param>
    /// <param name="fIndex"></param>
    /// <param name="index"></param>
    private void OnUpdateSubItem(SubScreenBase subScreenBase, int fIndex, int index)
    {
        UIBillboardSubItemScreen item = subScreenBase as UIBillboardSubItemScreen;
        PetDataDefine petDefine = m_newPetDict[fIndex];
        // fIndex picks the group and index picks its pet; a pet id with no monster config leaves
        // the sub-cell as it was.
        MonsterDefine monsterDefine = Common.m_Configs.GetMonsterByID(petDefine.PetId[index]);
        if (monsterDefine != null)
        {
            item.UpdataItem(monsterDefine, petDefine);
        }
    }

    /// <summary>
    /// 点击宠物按钮
    /// </summary>
    /// <param name="monsterDefine"></param>
    /// <param name="petData"></param>
    /// <param name="_select"></param>
    private void OnClickPetItem(MonsterDefine monsterDefine, PetDataDefine petData, GameObject _select)
    {
        //如果选中的不为空
        if (_select)
        {
            //如果之前选中的不为空 就隐藏掉之前的 再重新赋值 解决数据问题
            if (select)
            {
                // Unity's bool check on select is false when it is null or destroyed, so only a
                // live previous highlight is hidden before the new one is shown.
                select.SetActive(false);
            }
            select = _select;
            select.SetActive(true);
        }
    }

    /// <summary>
    /// 设置角色
    /// </summary>
    /// <param name="_role"></param>
    public void SetRole(Role _role)
    {
        // Only stores the role; unlike the info screen's SetRole, it does not pass the role on or
        // redraw.
        role = _role;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the click listener and hides the "PetNewMap" model, the same key the info screen
        // uses.
        EventManager.OnClickPetItem.RemoveListener(OnClickPetItem);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("PetNewMap");
    }
}
