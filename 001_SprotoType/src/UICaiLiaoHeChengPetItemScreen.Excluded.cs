/*
 * A material slot for one recipe position, built from ItemMakeForNewItem lists. An extra
 * requirement shows owned/needed for a fixed item and opens UICaiLiaoDiTuScreen on click. A list
 * slot opens UICaiLiaoFangRuKuangScreen so the player can pick an item, and otherwise picks one on
 * its own through SetItem. Picking stores the item's id in TijaioIndex and broadcasts
 * OnFangRuCaiLiao. The parent answers by calling SetItem on the other slots with the ids already
 * placed, and SetItem subtracts those from the owned counts.
 */
using System.Collections.Generic;
using Data;
using UnityEngine;
using UnityEngine.UI;


public class UICaiLiaoHeChengPetItemScreen : SubScreenBase
{
    private UICaiLiaoHeChengPetItemCtrl m_Ctrl = null;
    private List<ItemMakeForNewItem> itemList;

    /// <summary>
    /// Stays -1 until UpdateScreen assigns a slot type; 3 marks a slot whose display SetItem leaves
    /// alone.
    /// </summary>
    public int type = -1;

    /// <summary>
    /// 材料的唯一id
    /// </summary>
    public long TijaioIndex { get; private set; }
    private List<long> ignoreList;// 忽略列表
    public UICaiLiaoHeChengPetItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UICaiLiaoHeChengPetItemCtrl;
    }

    /// <summary>
    /// 配置的该位置的材料列表
    /// </summary>
    public void UpdateScreen(int _type, List<ItemMakeForNewItem> itemList, ItemMakeForNewExtra extra = null)
    {
        type = _type;
        this.itemList = itemList;
        // Each update starts with nothing placed.
        TijaioIndex = 0;
        if (extra != null)
        {
            var itemDef = Common.m_Configs.GetItemByID(extra.itemId);
            var haveCount = Singleton<ItemLogic>.Instance.GetItemCount(extra.itemId);
            // Shows owned versus required, e.g. 3/5.
            m_Ctrl.txtNum.text = haveCount + "/" + extra.num;
            m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDef.imageId);
            m_Ctrl.txtQiangHua.text = string.Empty;
            m_Ctrl.btn.onClick.RemoveAllListeners();
            m_Ctrl.btn.onClick.AddListener(() =>
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UICaiLiaoDiTuScreen>(new UICaiLiaoDiTuScreenParameter(itemDef));
            });
        }
        else
        {
            m_Ctrl.btn.onClick.RemoveAllListeners();
            m_Ctrl.btn.onClick.AddListener(() => {
                // The callback's _id is used both as an item config id and as a pet index.
                SingletonMono<GameUIManager>.Instance.OpenUI<UICaiLiaoFangRuKuangScreen>(new UICaiLiaoFangRuKuangScreenParameter(type, itemList, (_id) => {
                    TijaioIndex = _id;
                    var itemDef = Common.m_Configs.GetItemByID(_id);
                    if (itemList != null && itemList.Count > 0)
                    {
                        m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDef.imageId);

                        if (itemDef.type == 34)
                        {
                            var petInfo = SingletonTemplate<PetLogic>.Instance.GetPetInfoByIndex(_id);
                            m_Ctrl.txtQiangHua.text = "+" + petInfo.fitstage;
                            var petId = petInfo.petId;
                            var petDefine = Common.m_Configs.GetPetByID((int)petId);
                            m_Ctrl.petIcon.sprite = UITool.GetSpriteAtlasImg("Monster_sprite", petDefine.imgId);
                        }
                        else
                        {
                            m_Ctrl.txtQiangHua.text = string.Empty;
                            m_Ctrl.petIcon.sprite = null;
                        }

                        // The broadcast comes after TijaioIndex is set, since the parent reads it
                        // to clear duplicates and build the ignore list. The current panel is then
                        // sent UnityMsgDef.UPDATE.
                        EventManager.OnFangRuCaiLiao.BroadcastMessage(this);
                        SingletonMono<GameUIManager>.Instance.CurPanelGo.SendMessage(UnityMsgDef.UPDATE, Time.deltaTime);
                    }
                }));
            });

            // Initial display, with nothing ignored.
            SetItem(null);
        }
    }

    /// <summary>
    /// 设置item
    /// </summary>
    /// <param name="_ignoreList"></param>
    public void SetItem(List<long> _ignoreList)
    {
        ignoreList = _ignoreList;
        // The ignore list is stored even for type 3, but nothing is redrawn for that type.
        if (type == 3)
            return;
        if (itemList != null && itemList.Count > 0)
        {
            long itemId = 0;
            int haveCount = 0;
            int needCount = 0;

            ItemDefine itemDef = null;

            long id = 0;
            // Takes the first entry, in list order, that the player owns enough of after
            // subtracting items placed elsewhere. Example: entries X needing 2 and Y needing 1,
            // with 3 X owned but a stack of 2 X in another slot. X then has 1 left and is skipped,
            // so Y is chosen if at least 1 is owned.
            for (var i = 0; i < itemList.Count; i++)
            {
                var item = itemList[i];
                var allCount = Singleton<ItemLogic>.Instance.GetItemCount(item.itemId);// 总持有数
                if (allCount==0)// 兼容配置表itemId=Id的老规则
                    allCount = Singleton<ItemLogic>.Instance.GetItemCount(item.itemId);

                var allList = Singleton<ItemLogic>.Instance.GetItemsByItemId(item.itemId);// 总item列表

                if (ignoreList != null && ignoreList.Count > 0)
                {
                    foreach (var index in ignoreList)
                    {
                        var itemInfo = allList.Find(a => a.index == index);
                        if (itemInfo != null)// 忽略掉已经放在其他位置的item
                        {
                            allCount -= itemInfo.dbItem.itemCount;
                        }
                    }
                }

                if (allCount >= item.num)
                {
                    itemId = item.itemId;
                    haveCount = allCount;
                    needCount = item.num;

                    itemDef = Common.m_Configs.GetItemByID(itemId);
                    // For type 34 items a specific card id is chosen, with the ignore list passed
                    // along.
                    if (itemDef.type == 34)
                        id = Singleton<ItemLogic>.Instance.GetFirstCardItemId(itemId, ignoreList);
                    break;
                }
            }
            // When no entry qualifies, the first entry is shown as 0/1.
            if (itemDef == null)
            {
                itemId = itemList[0].itemId;
                haveCount = 0;
                needCount = 1;

                itemDef = Common.m_Configs.GetItemByID(itemId);
            }

            m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDef.imageId);

            if (itemDef.type == 34)
            {
                m_Ctrl.petIcon.gameObject.SetActiveEx(true);
                var petInfo = SingletonTemplate<PetLogic>.Instance.GetPetInfoByIndex(id);
                // The card is claimed into TijaioIndex only when one is available; otherwise a
                // default +1 is shown.
                if (haveCount > 0)
                {
                    TijaioIndex = id;
                    m_Ctrl.txtQiangHua.text = "+" + petInfo.fitstage;
                }
                else
                {
                    m_Ctrl.txtQiangHua.text = "+1";
                }
                if (petInfo != null)
                {
                    var petId = petInfo.petId;
                    var petDefine = Common.m_Configs.GetPetByID((int)petId);
                    m_Ctrl.petIcon.sprite = UITool.GetSpriteAtlasImg("Monster_sprite", petDefine.imgId);
                }
                else
                {
                    m_Ctrl.petIcon.sprite = null;
                }
            }
            else
            {
                m_Ctrl.petIcon.gameObject.SetActiveEx(false);
            }
            m_Ctrl.txtNum.text = haveCount + "/" + needCount;
            UpdateButton(haveCount, needCount);
        }
        else
        {
            m_Ctrl.imgIcon.sprite = null;
            m_Ctrl.txtNum.text = string.Empty;
            m_Ctrl.tranRoot.gameObject.SetActiveEx(false);
            m_Ctrl.txtQiangHua.text = string.Empty;
        }
    }

    /// <summary>
    /// Shows tranRoot and hides the plus sign when enough is owned, and does the reverse otherwise.
    /// </summary>
    private void UpdateButton(int haveCount, int needCount)
    {
        if (haveCount >= needCount)
        {
            m_Ctrl.tranRoot.gameObject.SetActiveEx(true);
            m_Ctrl.imgAdd.SetActiveEx(false);
        }
        else
        {
            m_Ctrl.tranRoot.gameObject.SetActiveEx(false);
            m_Ctrl.imgAdd.SetActiveEx(true);
        }
    }

    /// <summary>
    /// Marks this slot for the item with the given id. tranRoot is shown when the id matches a
    /// listed itemId or the slot is type 3. For type 3 slots or type 34 items, the check mark and a
    /// point value are shown as well.
    /// </summary>
    public void IsOk( long id)
    {
        if (itemList!=null && itemList.Count>0)
        {
            ItemMakeForNewItem item = null;
            bool isok = false;
            foreach(var i in itemList)
            {
                if (i.itemId==id)
                {
                    isok = true;
                    item = i;
                    break;
                }
            }
            if (item!=null || type == 3)
            {
                UpdateButton(1, 1);
                ItemInfo itemInfo = Singleton<ItemLogic>.Instance.GetItemInfoById(id);
                if (itemInfo != null)
                {
                    ItemDefine itemDefine = Common.m_Configs.GetItemByID(itemInfo.dbItem.itemId);
                    if (type ==3 || itemDefine.type == 34)
                    {
                        if (type == 3)
                        {
                            isok = true;
                            // Type 3 slots are handled as entries of type 1, so they show the
                            // pet's stage point.
                            item = new ItemMakeForNewItem();
                            item.type = 1;
                        }
                        m_Ctrl.imgGou.SetActiveEx(true);
                        if (item != null && item.type == 1)
                        {
                            var petInfo = SingletonTemplate<PetLogic>.Instance.GetPetInfoByIndex(itemInfo.index);
                            m_Ctrl.txtPoint.text = (isok ? "+" : "-") + petInfo.GetStagePoint().ToString();
                        }
                        else
                        {
                            ItemInfo item2 = Singleton<ItemLogic>.Instance.GetItemInfoById(id);
                            var addPoint = SingletonTemplate<DataManager>.Instance.GetItemPointById(item2.dbItem.itemId);
                            m_Ctrl.txtPoint.text = (isok ? "+" : "-") + addPoint;
                        }
                        m_Ctrl.txtPoint.SetActiveEx(true);
                    }
                    else
                    {
                        m_Ctrl.imgGou.SetActiveEx(false);
                        m_Ctrl.txtPoint.SetActiveEx(false);
                    }
                }
                else
                {
                    m_Ctrl.imgGou.SetActiveEx(false);
                    m_Ctrl.txtPoint.SetActiveEx(false);
                }
            }
        }        
    }
}
