/*
 * Shows the pet collection as pages of 16 cells, filtered by a dropdown of pet groups and by a
 * toggle between every configured pet of the group and only the pets the player has collected. The
 * constructor builds m_newPetDict from config: key 0 holds all groups' entries combined, and keys
 * from 1 up hold each group that has entries, in order. OnInit asks the server for the photo list
 * and the collect list. The collect reply builds the dropdown, and the photo reply refreshes
 * existing cells. Dropdown clicks, the toggle and the page buttons all set page, maxPage and the
 * cell count, and onUpdate maps each visible cell to an entry by its page offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Data;
using SprotoType;

public class UIShouJiPetScreen : SubScreenBase
{
    private UIShouJiPetCtrl m_Ctrl;
    /// <summary>
    /// Dropdown index currently chosen; the dropdown handler turns it into an m_newPetDict entry
    /// through ElementAt.
    /// </summary>
    private int OnClickItem = 0;
    private CommonDropDownScreen dropDownScreen;
    private PetDataDefine petDataDefine;
    /// <summary>
    /// false lists every configured pet of the group; true lists only the collected pets gathered
    /// into petIds.
    /// </summary>
    private bool isShow = false;
    Dictionary<int, PetDataDefine> m_newPetDict = new Dictionary<int, PetDataDefine>();
    private Dictionary<long, petCollectInfo> petCollectInfos = new Dictionary<long, petCollectInfo>();
    private Dictionary<long, photoPetInfo> photoPetInfos = new Dictionary<long, photoPetInfo>();
    /// <summary>
    /// Collected pet ids for the toggled view, rebuilt on each dropdown selection while the toggle
    /// is on.
    /// </summary>
    private List<long> petIds = new List<long>();
    /// <summary>
    /// Page numbers start at 1, and the entry offset for a page is 16 × (page - 1).
    /// </summary>
    private int page = 1;
    private int maxPage = 1;
    public UIShouJiPetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_newPetDict.Clear();
        List<PetDataDefine> pets = Common.m_Configs.PetData;
        Dictionary<int, PetDataDefine> allGroup = new Dictionary<int, PetDataDefine>();//记录所有的id
        // Collects configs by order value from 1 to pets.Count, keeping only the first config with
        // each order; orders outside that range are left out.
        for (int i = 0; i < pets.Count; i++)
        {
            foreach (var item in pets)
            {
                if (item.order == i + 1)
                {
                    allGroup.Add(item.order, item);
                    break;
                }
            }
        }
        List<PetDataInfo> all = new List<PetDataInfo>();
        // Combined entry stored under key 0; it gathers each group's collectInfo in turn into one
        // list.
        PetDataDefine definea = new PetDataDefine();
        foreach (var item in allGroup)
        {
            if (item.Value.collectInfo != null && item.Value.collectInfo.Count > 0)
            {
                all.AddRange(item.Value.collectInfo);
            }
        }
        definea.collectInfo = all;
        m_newPetDict[0] = definea;
        // Groups with no entries get no key, so the keys stay contiguous; for example, groups of
        // order 1, 2 and 3 with order 2 empty become keys 1 and 2.
        int count = 1;
        foreach (var item in allGroup)
        {
            if (item.Value.collectInfo != null && item.Value.collectInfo.Count > 0)
            {
                m_newPetDict.Add(count, item.Value);
                count++;
            }
        }


    }
    /// <summary>
    /// override
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIShouJiPetCtrl;
        ShowPage();
        // ShowOnOff also runs the dropdown handler directly, which sets petDataDefine before any
        // server reply arrives.
        ShowOnOff();
        InitEvent();
        InitScreen();

        // Replies come back through the handlers registered in InitEvent; the collect reply is
        // what builds the dropdown.
        ClientSendProtocolMsg.SendGetPetPhotoList();
        ClientSendProtocolMsg.SendGetPetCollectList();

    }
    /// <summary>
    /// 初始化事件
    /// </summary>
    private void InitEvent()
    {
        EventManager.RegSprotoEvent<PetCollect_GetPetPhotoList.response>(OnGetPetPhotoList);
        EventManager.RegSprotoEvent<PetCollect_GetPetCollectList.response>(OnGetPetCollectList);
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);

        m_Ctrl.btnLeft.onClick.AddListener(() =>
        {
            // Both guards keep page within 1..maxPage, and SetCount then sizes the new page.
            if (maxPage > 1 && page > 1)
            {
                page -= 1;
                ShowPage();
                SetCount();
            }
        });
        m_Ctrl.btnRight.onClick.AddListener(() =>
        {
            if (maxPage > 1 && page < maxPage)
            {
                page += 1;
                ShowPage();
                SetCount();
            }

        });
        m_Ctrl.btnOnOff.onClick.AddListener(() =>
        {
            // Toggling reruns the dropdown handler on the current selection, so the list, the page
            // and the page count are rebuilt from page 1.
            isShow = !isShow;
            ShowOnOff();
        });

    }

    /// <summary>
    /// The cell count for the current page is the number of entries left after earlier pages,
    /// capped at 16; for example, 37 entries on page 3 give 37 - 32 = 5 cells.
    /// </summary>
    private void SetCount()
    {
        if (!isShow)
        {
            if (petDataDefine.collectInfo.Count - (16 * (page - 1)) >= 16)
            {
                m_Ctrl.reuseLayout.cellCount = 16;
            }
            else
            {
                m_Ctrl.reuseLayout.cellCount = petDataDefine.collectInfo.Count - (16 * (page - 1));
            }
        }
        else
        {
            if (petIds.Count - (16 * (page - 1)) >= 16)
            {
                m_Ctrl.reuseLayout.cellCount = 16;
            }
            else
            {
                m_Ctrl.reuseLayout.cellCount = petIds.Count - (16 * (page - 1));
            }
        }
        m_Ctrl.reuseLayout.Rebuild();
    }

    private void ShowOnOff()
    {
        GameObjectEx.SetActiveEx(m_Ctrl.imgOn, isShow);
        GameObjectEx.SetActiveEx(m_Ctrl.imgOff, !isShow);
        // Reapplies the current selection with the sign this screen listens for, since the handler
        // ignores other signs.
        OnClickDropDownItem("", OnClickItem, false, "PetBiChu");
    }
    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIShouJiPetItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdate;
        // Starts empty until a selection sets the count.
        m_Ctrl.reuseLayout.cellCount = 0;
    }
    /// <summary>
    /// Maps a cell's index on the page to the entry at index + 16 × (page - 1); for example, cell 3
    /// on page 2 reads entry 19. It then looks up the owned pet, if any, to pass to the cell.
    /// </summary>
    private void onUpdate(SubScreenBase subScreen, int index)
    {
        UIShouJiPetItemScreen item = subScreen as UIShouJiPetItemScreen;
        if (!isShow)
        {
            // The combined entry has no single group, so every group's collected list is searched
            // and the first one holding the pet id wins.
            if (petDataDefine.ID == 0)
            {
                smallPetInfo defineSmallPetInfo = null;
                foreach (var items in petCollectInfos)
                {
                    if (items.Value.petList.ContainsKey(petDataDefine.collectInfo[index + (16 * (page - 1))].petId))
                    {
                        defineSmallPetInfo = items.Value.petList[petDataDefine.collectInfo[index + (16 * (page - 1))].petId];
                        break;
                    }
                }
                item.Updata(petDataDefine.collectInfo[index + (16 * (page - 1))].petId, defineSmallPetInfo, photoPetInfos);
            }
            else
            {
                // For a group, only that group's collected list is checked. A missing group or pet
                // gives the cell null, which it shows as not owned.
                if (petCollectInfos.ContainsKey(petDataDefine.ID))
                {
                    if (petCollectInfos[petDataDefine.ID].petList.ContainsKey(petDataDefine.collectInfo[index + (16 * (page - 1))].petId))
                    {
                        item.Updata(petDataDefine.collectInfo[index + (16 * (page - 1))].petId, petCollectInfos[petDataDefine.ID].petList[petDataDefine.collectInfo[index + (16 * (page - 1))].petId], photoPetInfos);
                    }
                    else
                    {
                        item.Updata(petDataDefine.collectInfo[index + (16 * (page - 1))].petId, null, photoPetInfos);
                    }
                }
                else
                {
                    item.Updata(petDataDefine.collectInfo[index + (16 * (page - 1))].petId, null, photoPetInfos);
                }
            }
        }
        else
        {
            // Same lookup as the branch above, but the id comes from petIds instead of the group's
            // config entries.
            if (petDataDefine.ID == 0)
            {
                smallPetInfo defineSmallPetInfo = null;
                foreach (var items in petCollectInfos)
                {
                    if (items.Value.petList.ContainsKey(petIds[index + (16 * (page - 1))]))
                    {
                        defineSmallPetInfo = items.Value.petList[petIds[index + (16 * (page - 1))]];
                        break;
                    }
                }
                item.Updata(petIds[index + (16 * (page - 1))], defineSmallPetInfo, photoPetInfos);
            }
            else
            {
                if (petCollectInfos.ContainsKey(petDataDefine.ID))
                {
                    if (petCollectInfos[petDataDefine.ID].petList.ContainsKey(petIds[index + (16 * (page - 1))]))
                    {
                        item.Updata(petIds[index + (16 * (page - 1))], petCollectInfos[petDataDefine.ID].petList[petIds[index + (16 * (page - 1))]], photoPetInfos);

                    }
                    else
                    {
                        item.Updata(petIds[index + (16 * (page - 1))], null, photoPetInfos);
                    }

                }
                else
                {
                    item.Updata(petIds[index + (16 * (page - 1))], null, photoPetInfos);
                }
            }
        }
    }

    /// <summary>
    /// 显示仓库筛选
    /// </summary>
    private void ShowDepot()
    {
        // Key 0 is labelled All and other keys use their group names, so the labels follow
        // m_newPetDict's order.
        List<string> itemNameArray = new List<string>();
        if (m_newPetDict != null && m_newPetDict.Count > 0)
        {
            foreach (var items in m_newPetDict)
            {
                if (items.Key == 0)
                {
                    itemNameArray.Add("All");
                }
                else
                {
                    itemNameArray.Add(LanguageUtil.GetLanguageMsgByID(items.Value.GroupName));
                }
            }
            CommonDropDownScreenParam param = new CommonDropDownScreenParam(itemNameArray, OnClickItem,false,"PetBiChu");
            // Any previous dropdown is destroyed before a new one is built, so repeated collect
            // replies leave a single dropdown.
            dropDownScreen?.Destroy();
            dropDownScreen = new CommonDropDownScreen(m_Ctrl.dropDown, param);
            dropDownScreen.Init();
            GameObjectEx.SetActiveEx(m_Ctrl.dropDown, true);
            // Applies selection 0, the All entry, and resets to page 1.
            OnClickDropDownItem("", 0, false, "PetBiChu");
        }
        else
        {
            GameObjectEx.SetActiveEx(m_Ctrl.dropDown, false);
        }
    }
    private void OnClickDropDownItem(string content, int index, bool isLock, string sign)
    {
        // The event is shared with other dropdowns; only calls tagged PetBiChu are handled.
        if (sign!= "PetBiChu")
        {
            return;
        }
        if (m_newPetDict != null && m_newPetDict.Count > 0)
        {
            OnClickItem = index;
            // ElementAt takes the index-th pair in the dictionary's enumeration order, and the
            // keys 0..n-1 were inserted in that order.
            petDataDefine = m_newPetDict.ElementAt(OnClickItem).Value;
            if (!isShow)
            {
                if (petDataDefine.collectInfo.Count <= 16)
                {
                    m_Ctrl.reuseLayout.cellCount = petDataDefine.collectInfo.Count;
                    page = 1;
                    maxPage = 1;
                    ShowPage();
                }
                else
                {
                    m_Ctrl.reuseLayout.cellCount = 16;
                    page = 1;
                    // For example, 37 entries give ceil(37 / 16f) = 3 pages.
                    maxPage = (int)Mathf.Ceil(petDataDefine.collectInfo.Count / 16f);
                    ShowPage();
                }
            }
            else
            {
                // Rebuilt from the latest collect reply; before that reply arrives, it stays
                // empty.
                petIds.Clear();
                // Index 0 is the All entry, so pets of every group are gathered.
                if (OnClickItem == 0)
                {
                    foreach (var items in petCollectInfos)
                    {
                        foreach (var item in items.Value.petList.Values)
                        {
                            petIds.Add(item.petId);
                        }
                    }

                }
                else
                {
                    if (petCollectInfos.ContainsKey(petDataDefine.ID))
                    {
                        foreach (var item in petCollectInfos[petDataDefine.ID].petList.Values)
                        {
                            petIds.Add(item.petId);
                        }
                    }
                }
                if (petIds.Count <= 16)
                {
                    m_Ctrl.reuseLayout.cellCount = petIds.Count;
                    page = 1;
                    maxPage = 1;
                    ShowPage();
                }
                else
                {
                    m_Ctrl.reuseLayout.cellCount = 16;
                    page = 1;
                    // For example, 17 collected pets give ceil(17 / 16f) = 2 pages, with 16 cells
                    // on the first page.
                    maxPage = Mathf.CeilToInt(petIds.Count / 16f);
                    ShowPage();
                }
            }

            // One rebuild after either branch redraws the visible cells with the new count.
            m_Ctrl.reuseLayout.Rebuild();
        }

    }
    /// <summary>
    /// 返回图鉴list
    /// </summary>
    /// <param name="response"></param>
    private void OnGetPetCollectList(PetCollect_GetPetCollectList.response response)
    {
        // Replaces the whole map, which onUpdate looks up by group id, then rebuilds the dropdown
        // and resets to the All entry.
        petCollectInfos = response.collectInfo;
        ShowDepot();
    }
    /// <summary>
    /// 返回拍照列表方法
    /// </summary>
    /// <param name="response"></param>
    private void OnGetPetPhotoList(PetCollect_GetPetPhotoList.response response)
    {
        photoPetInfos = response.collectInfo;
        // Only cells already built are refreshed; cells built later get the map through onUpdate.
        if (m_Ctrl.reuseLayout.subScreenList != null)
        {
            foreach (var item in m_Ctrl.reuseLayout.subScreenList)
            {
                (item as UIShouJiPetItemScreen).SetFangRu(photoPetInfos);
            }
        }
    }

    /// <summary>
    /// 显示页码
    /// </summary>
    private void ShowPage()
    {
        // Shows the page as current/total; for example, "2/3".
        m_Ctrl.txtNum.text = page + "/" + maxPage;
    }
    /// <summary>
    /// 销毁
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the dropdown listener and both reply handlers that InitEvent registered.
        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);
        EventManager.UnRegSprotoEvent<PetCollect_GetPetCollectList.response>(OnGetPetCollectList);
        EventManager.UnRegSprotoEvent<PetCollect_GetPetPhotoList.response>(OnGetPetPhotoList);
    }
}
