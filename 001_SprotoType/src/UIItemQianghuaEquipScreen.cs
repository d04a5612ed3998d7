/*
 * Lets the player pick a bag item whose ID appears in the ItemUp config. It then shows the item's
 * current and next-level PvP and PvE values, the items and currencies the next level needs, and
 * three percentages, and sends the up request to the server. OnInit clears the panel with
 * InitScreen and wires buttons and events in InitEvent. Both the selection dialog and item-info
 * broadcasts lead into ShowItem, which fills the shared fields itemIndex, isOk, onHuoBi,
 * itemUpInfo and xinYun. The send button reads those fields, and the server response opens the
 * result popup.
 */
using System.Collections.Generic;
using Data;
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// 强化主界面
public class UIItemQianghuaEquipScreen : SubScreenBase
{
    private UIItemQianghuaEquipCtrl m_Ctrl;

    /// <summary>
    /// Config list captured when the screen is constructed; its IDs are what the selection dialog
    /// is given.
    /// </summary>
    private readonly List<ItemUpDefine> upDefines = Common.m_Configs.ItemUp;

    /// <summary>
    /// Bag index of the shown item, -1 until a selection is made; the send button acts only while
    /// it is above zero. InitScreen leaves it unchanged, so an item-info broadcast after a send
    /// redraws the same item.
    /// </summary>
    private long itemIndex = -1;

    /// <summary>
    /// Stat panels created on the first InitScreen call: the left pair shows the current PvP and
    /// PvE values, the right pair the values after the next level.
    /// </summary>
    private UIItemEquipPVPScreen leftpVPScreen;
    private UIItemEquipPVPScreen leftpVEScreen;
    private UIItemEquipPVPScreen rightpVPScreen;
    private UIItemEquipPVPScreen rightpVEScreen;

    /// <summary>
    /// Set true at the start of ShowItem and cleared when any required-item row reports too few
    /// owned; the send button refuses while it is false.
    /// </summary>
    private bool isOk;

    /// <summary>
    /// Currency costs of the next level keyed by currency type, refilled by ShowItem and checked
    /// one by one before sending.
    /// </summary>
    private Dictionary<ECurrecyType, int> onHuoBi = new Dictionary<ECurrecyType, int>();

    public UIItemQianghuaEquipScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIItemQianghuaEquipCtrl)ctrl;

        // InitScreen creates the stat panels before any handler that calls ShowItem is registered.
        InitScreen();

        InitEvent();
    }

    /// <summary>
    /// Returns the panel to its empty state. The stat sub-screens are created only when still null
    /// and are reused on later calls, each fed four zeros; this also runs after every send.
    /// </summary>
    void InitScreen()
    {
        GameObjectEx.SetActiveEx(m_Ctrl.imgIcon[0], false);
        GameObjectEx.SetActiveEx(m_Ctrl.imgIcon[1], false);
        m_Ctrl.textName[0].text = "";
        m_Ctrl.textName[1].text = "";
        GameObjectEx.SetActiveEx(m_Ctrl.imgAdd, true);
        // The row template stays hidden; ShowItem activates its clones one by one.
        GameObjectEx.SetActiveEx(m_Ctrl.ItemCtrl, false);
        m_Ctrl.txtNowQiangHua.text = "";
        m_Ctrl.txtNextQiangHua.text = "";
        GameObjectEx.SetActiveEx(m_Ctrl.txtHuoBi[0], false);
        GameObjectEx.SetActiveEx(m_Ctrl.txtHuoBi[1], false);

        // A null itemUpInfo makes the xinYun and shop buttons do nothing until ShowItem finds a
        // delInfo entry with a required item.
        itemUpInfo = null;
        m_Ctrl.txtXingNum.text = "";

        OnXinYun();

        if (leftpVPScreen == null)
        {
            leftpVPScreen = ctrl.parentScreen.CreateSubScreen<UIItemEquipPVPScreen>(m_Ctrl.leftItemPVP, null);
        }
        leftpVPScreen.UpdateScreen(new List<long> {0, 0, 0, 0 });

        if (leftpVEScreen == null)
        {
            leftpVEScreen = ctrl.parentScreen.CreateSubScreen<UIItemEquipPVPScreen>(m_Ctrl.leftItemPVE, null);
        }
        leftpVEScreen.UpdateScreen(new List<long> { 0, 0, 0, 0 });

        if (rightpVPScreen == null)
        {
            rightpVPScreen = ctrl.parentScreen.CreateSubScreen<UIItemEquipPVPScreen>(m_Ctrl.rightItemPVP, null);
        }
        rightpVPScreen.UpdateScreen(new List<long> { 0, 0, 0, 0 });

        if (rightpVEScreen == null)
        {
            rightpVEScreen = ctrl.parentScreen.CreateSubScreen<UIItemEquipPVPScreen>(m_Ctrl.rightItemPVE, null);
        }
        rightpVEScreen.UpdateScreen(new List<long> { 0, 0, 0, 0 });

        GameObjectEx.SetActiveEx(m_Ctrl.imgXingYun, false);

        m_Ctrl.txtGai[0].text = "";
        m_Ctrl.txtGai[1].text = "";
        m_Ctrl.txtGai[2].text = "";
    }

    /// <summary>
    /// Registers the server-response and item-info handlers that OnDestroy removes, and wires the
    /// four buttons.
    /// </summary>
    void InitEvent()
    {
        EventManager.RegSprotoEvent<Item_itemUpAndRand.response>(OnitemUpAndRand);
        EventManager.OnItemInfo.AddEventListener(OnItemInfo);

        // Built once from every ItemUp config and passed to the selection dialog; the dialog's
        // callback hands the chosen bag index to ShowItem.
        List<long> ids = new List<long>();
        foreach (ItemUpDefine item in upDefines)
        {
            ids.Add(item.ID);
        }
        m_Ctrl.AddItem.onClick.AddListener(() =>
        {
            UISelectItemMsgBoxScreenParameter param = new UISelectItemMsgBoxScreenParameter(UISelectItemType.All, ids, (index) =>
            {
                ShowItem(index);
            });

            SingletonMono<GameUIManager>.Instance.OpenUI<UISelectItemMsgBoxScreen>(param);
        });

        m_Ctrl.btnXingYun.onClick.AddListener(() =>
        {
            // Toggling works only when ShowItem stored a delInfo entry and the player owns at
            // least needItemNum of its item; otherwise message 4003 is shown and xinYun keeps its
            // value.
            if (itemUpInfo != null)
            {
                int count = Singleton<ItemLogic>.Instance.GetItemCount(itemUpInfo.needItemId);
                if (count < itemUpInfo.needItemNum)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(4003));
                    return;
                }
                xinYun = !xinYun;
                OnXinYun();
            }
        });

        m_Ctrl.btnGoShop.onClick.AddListener(() =>
        {
            if (itemUpInfo != null)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIStoreScreen>(null);
            }
        });

        m_Ctrl.btn.onClick.AddListener(() =>
        {
            // Checks run in order: every cost in onHuoBi through GetCurrency, then isOk; the first
            // failure shows its message and stops the send. xinYun is sent as the string "1" or
            // "0".
            if (itemIndex > 0)
            {
                foreach (var item in onHuoBi)
                {
                    bool canAfford = SingletonTemplate<DataManager>.Instance.GetCurrency(item.Key, item.Value);
                    if (!canAfford)
                    {
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678));
                        return;
                    }
                }

                if (!isOk)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70674));
                    return;
                }

                ClientSendProtocolMsg.sendItemUpAndRand(1, itemIndex, xinYun ? "1" : "0");

                // Clears the panel right after sending; itemIndex survives, so OnItemInfo can
                // redraw the item when new data arrives.
                InitScreen();
            }
        });
    }

    /// <summary>
    /// Child 0 of btnXingYun is active when xinYun is true, child 1 when it is false.
    /// </summary>
    private void OnXinYun()
    {
        GameObjectEx.SetActiveEx(m_Ctrl.btnXingYun.transform.GetChild(0), xinYun);
        GameObjectEx.SetActiveEx(m_Ctrl.btnXingYun.transform.GetChild(1), !xinYun);
    }

    /// <summary>
    /// Rebuilds the panel for the bag item with this index. It resets per-item state, finds the
    /// item in the bag, and fills the names and icons. It then reads the upLevel + 1 entries from
    /// upNeedInfo, downLevelInfo and delInfo of the item's ItemUp config.
    /// </summary>
    private void ShowItem(long _index)
    {
        isOk = true;

        itemIndex = _index;

        // Removes cost rows from an earlier call so they do not pile up.
        GameObjectEx.DelChildren(m_Ctrl.itemTrans);

        onHuoBi.Clear();

        itemUpInfo = null;
        xinYun = false;

        m_Ctrl.txtXingNum.text = "";

        GameObjectEx.SetActiveEx(m_Ctrl.imgXingYun, false);

        GameObjectEx.SetActiveEx(m_Ctrl.txtHuoBi[0], false);
        GameObjectEx.SetActiveEx(m_Ctrl.txtHuoBi[1], false);

        GameObjectEx.SetActiveEx(m_Ctrl.imgMax[0], false);
        GameObjectEx.SetActiveEx(m_Ctrl.imgMax[1], false);

        Dictionary<long, ItemSet> bag = SingletonTemplate<DataManager>.Instance.GetBagAllItem();
        ItemInfo itemInfo = null;
        // Matches on the itemInfo.itemIndex field, not the dictionary key; if nothing matches,
        // every display step below is skipped.
        foreach (var ss in bag)
        {
            if (ss.Value.itemInfo.itemIndex == _index)
            {
                itemInfo = ss.Value.itemInfo;
                break;
            }
        }

        if (itemInfo != null)
        {
            ItemDefine itemDefine = Common.m_Configs.GetItemByID(itemInfo.itemId);
            m_Ctrl.textName[0].text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemInfo.itemId);
            m_Ctrl.textName[1].text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemInfo.itemId);
            m_Ctrl.imgIcon[0].sprite = UITool.GetItemSprite(itemDefine.imageId);
            m_Ctrl.imgIcon[1].sprite = UITool.GetItemSprite(itemDefine.imageId);
            GameObjectEx.SetActiveEx(m_Ctrl.imgAdd, false);
            GameObjectEx.SetActiveEx(m_Ctrl.imgIcon[0], true);
            GameObjectEx.SetActiveEx(m_Ctrl.imgIcon[1], true);

            long zhiPVP = 0;
            long gongPVP = 0;
            long fangPVP = 0;
            long miePVP = 0;
            long zhiPVE = 0;
            long gongPVE = 0;
            long fangPVE = 0;
            long miePVE = 0;

            // A null or empty attribute list counts as zeros; otherwise its first four entries are
            // read in panel order.
            if (itemInfo.itemUpPvPAttr != null && itemInfo.itemUpPvPAttr.Count > 0)
            {
                zhiPVP = itemInfo.itemUpPvPAttr[0];
                gongPVP = itemInfo.itemUpPvPAttr[1];
                fangPVP = itemInfo.itemUpPvPAttr[2];
                miePVP = itemInfo.itemUpPvPAttr[3];

                leftpVPScreen.UpdateScreen(itemInfo.itemUpPvPAttr);
            }
            else
            {
                leftpVPScreen.UpdateScreen(new List<long> { 0, 0, 0, 0 });
            }

            if (itemInfo.itemUpPvEAttr != null && itemInfo.itemUpPvEAttr.Count > 0)
            {
                zhiPVE = itemInfo.itemUpPvEAttr[0];
                gongPVE = itemInfo.itemUpPvEAttr[1];
                fangPVE = itemInfo.itemUpPvEAttr[2];
                miePVE = itemInfo.itemUpPvEAttr[3];

                leftpVEScreen.UpdateScreen(itemInfo.itemUpPvEAttr);
            }
            else
            {
                leftpVEScreen.UpdateScreen(new List<long> { 0, 0, 0, 0 });
            }

            ItemUpDefine upDefine = Common.m_Configs.GetItemUpByID(itemInfo.itemId);
            long upLevel = itemInfo.itemUpLevel;
            // Level labels: an item at level 3 shows +3 now and +4 next.
            m_Ctrl.txtNowQiangHua.text = "+" + upLevel;

            m_Ctrl.txtNextQiangHua.text = "+" + (upLevel + 1);
            long vgal_zhiPVP = 0;
            long vgal_gongPVP = 0;
            long vgal_fangPVP = 0;
            long vgal_miePVP = 0;
            long vgal_zhiPVE = 0;
            long vgal_gongPVE = 0;
            long vgal_fangPVE = 0;
            long vgal_miePVE = 0;

            long success_rate = 0;

            // Stays true unless upNeedInfo has an entry for upLevel + 1; the loop stops at the
            // first such entry.
            bool isMax = true;
            foreach (itemUpInfo info in upDefine.upNeedInfo)
            {
                if (info.upLevel == (upLevel + 1))
                {
                    isMax = false;

                    // Next-level values are the entry's increments added to the current ones, e.g.
                    // current hpPVP 100 and entry hpPVP 20 show 120 on the right.
                    vgal_zhiPVP = info.hpPVP + zhiPVP;
                    vgal_gongPVP = info.gjPVP + gongPVP;
                    vgal_fangPVP = info.fyPVP + fangPVP;
                    vgal_miePVP = info.mjPVP + miePVP;

                    vgal_zhiPVE = info.hpPVE + zhiPVE;
                    vgal_gongPVE = info.gjPVE + gongPVE;
                    vgal_fangPVE = info.fyPVE + fangPVE;
                    vgal_miePVE = info.mjPVE + miePVE;

                    ItemDefine itemDefine1 = Common.m_Configs.GetItemByID(info.needItemId);
                    if (itemDefine1 != null)
                    {
                        // Each required item gets a row cloned from the ItemCtrl template under
                        // itemTrans; a row whose owned count falls short clears isOk.
                        UIItemQianghuaEquipItemCtrl ctrl = GameObject.Instantiate(m_Ctrl.ItemCtrl, m_Ctrl.itemTrans);
                        UIItemQianghuaEquipItemScreen screen = new UIItemQianghuaEquipItemScreen(ctrl, null);
                        screen.Init();
                        bool hasEnough = screen.Updata(itemDefine1, info.needItemNum);
                        GameObjectEx.SetActiveEx(ctrl, true);
                        if (!hasEnough)
                        {
                            isOk = false;
                        }
                    }

                    // i counts filled txtHuoBi slots, so each positive cost takes the next slot in
                    // the order denar, gold, lockdenar, stone, active. For example, denar 0 with
                    // gold 500 puts gold in slot 0.
                    int i = 0;
                    if (info.denar > 0)
                    {
                        m_Ctrl.txtHuoBi[i].text = StringUtil.CurrecyToString(ECurrecyType.Diamond, info.denar);
                        GameObjectEx.SetActiveEx(m_Ctrl.txtHuoBi[i], true);
                        onHuoBi[ECurrecyType.Diamond] = info.denar;
                        i++;
                    }

                    if (info.gold > 0)
                    {
                        m_Ctrl.txtHuoBi[i].text = StringUtil.CurrecyToString(ECurrecyType.OnLine, info.gold);
                        GameObjectEx.SetActiveEx(m_Ctrl.txtHuoBi[i], true);
                        onHuoBi[ECurrecyType.OnLine] = info.gold;
                        i++;
                    }

                    if (info.lockdenar > 0)
                    {
                        m_Ctrl.txtHuoBi[i].text = StringUtil.CurrecyToString(ECurrecyType.Medal, info.lockdenar);
                        GameObjectEx.SetActiveEx(m_Ctrl.txtHuoBi[i], true);
                        onHuoBi[ECurrecyType.Medal] = info.lockdenar;
                        i++;
                    }

                    if (info.stone > 0)
                    {
                        m_Ctrl.txtHuoBi[i].text = StringUtil.CurrecyToString(ECurrecyType.Stone, info.stone);
                        GameObjectEx.SetActiveEx(m_Ctrl.txtHuoBi[i], true);
                        onHuoBi[ECurrecyType.Stone] = info.stone;
                        i++;
                    }

                    if (info.active > 0)
                    {
                        m_Ctrl.txtHuoBi[i].text = StringUtil.CurrecyToString(ECurrecyType.Active, info.active);
                        GameObjectEx.SetActiveEx(m_Ctrl.txtHuoBi[i], true);
                        onHuoBi[ECurrecyType.Active] = info.active;
                        i++;
                    }

                    // The entry's rate is shown as the first percentage and kept for the split
                    // below.
                    success_rate = info.rate;
                    m_Ctrl.txtGai[0].text = info.rate + "%";
                    break;
                }
            }

            // With no next-level entry, both max markers show and trans and the send button are
            // hidden.
            if (isMax)
            {
                GameObjectEx.SetActiveEx(m_Ctrl.imgMax[0], true);
                GameObjectEx.SetActiveEx(m_Ctrl.imgMax[1], true);
                GameObjectEx.SetActiveEx(m_Ctrl.trans, false);
                GameObjectEx.SetActiveEx(m_Ctrl.btn, false);
            }
            else
            {
                GameObjectEx.SetActiveEx(m_Ctrl.trans, true);
                GameObjectEx.SetActiveEx(m_Ctrl.btn, true);
            }

            // num_medal becomes 100 minus the success rate only when downLevelInfo has an entry
            // for the next level; otherwise it stays 0.
            long num_medal = 0;

            foreach (itemUpInfo info in upDefine.downLevelInfo)
            {
                if (info.upLevel == upLevel + 1)
                {
                    num_medal = 100 - success_rate;
                    break;
                }
            }

            long fail_rate = 0;
            // The delInfo entry for the next level supplies fail_rate. When it names a required
            // item with a positive count, it becomes itemUpInfo and is shown by imgXingYun, and
            // xinYun starts true only when more than needItemNum are owned.
            foreach (itemUpInfo info in upDefine.delInfo)
            {
                if (info.upLevel == upLevel + 1)
                {
                    fail_rate = info.rate;

                    if (info.needItemId > 0 && info.needItemNum > 0)
                    {
                        itemUpInfo = info;
                        ItemDefine itemDefine1 = Common.m_Configs.GetItemByID(info.needItemId);
                        m_Ctrl.imgXingYun.sprite = UITool.GetItemSprite(itemDefine1.imageId);
                        m_Ctrl.txtXingNum.text = StringUtil.GetItemCountAndNum(info.needItemId, (int)info.needItemNum);
                        GameObjectEx.SetActiveEx(m_Ctrl.imgXingYun, true);

                        int ownedCount = Singleton<ItemLogic>.Instance.GetItemCount(itemUpInfo.needItemId);
                        xinYun = ownedCount > itemUpInfo.needItemNum;
                    }

                    break;
                }
            }

            // Runs after the delInfo scan so the toggle shows the value just chosen.
            OnXinYun();

            // Example: rate 60, a downLevelInfo entry (num_medal 40) and fail_rate 25 give
            // 40*25/100 = 10, so the slots read 60%, 30% and 10%. Integer division truncates, so
            // 33*10/100 gives 3.
            m_Ctrl.txtGai[1].text = (100 - success_rate - (num_medal * fail_rate / 100)) + "%";
            m_Ctrl.txtGai[2].text = ((num_medal * fail_rate / 100)) + "%";

            // At max level the right panels repeat the current attribute lists; otherwise they
            // show the summed next-level values.
            if (isMax)
            {
                rightpVPScreen.UpdateScreen(itemInfo.itemUpPvPAttr);
                rightpVEScreen.UpdateScreen(itemInfo.itemUpPvEAttr);
            }
            else
            {
                rightpVPScreen.UpdateScreen(new List<long> { vgal_zhiPVP, vgal_gongPVP, vgal_fangPVP, vgal_miePVP });
                rightpVEScreen.UpdateScreen(new List<long> { vgal_zhiPVE, vgal_gongPVE, vgal_fangPVE, vgal_miePVE });
            }
        }
    }

    /// <summary>
    /// Opens the result popup with the response's success flag.
    /// </summary>
    private void OnitemUpAndRand(Item_itemUpAndRand.response response)
    {
        UIItemQianghuaJieGuoParameter param = new UIItemQianghuaJieGuoParameter(response.success);
        SingletonMono<GameUIManager>.Instance.OpenUI<UIItemQianghuaJieGuoScreen>(param);
    }

    /// <summary>
    /// Refreshes only for the logged-in role, using the stored itemIndex.
    /// </summary>
    private void OnItemInfo(long rid)
    {
        if (rid == Role.curLoginRid)
        {
            ShowItem(itemIndex);
        }
    }

    /// <summary>
    /// Removes the two handlers registered in InitEvent.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<Item_itemUpAndRand.response>(OnitemUpAndRand);
        EventManager.OnItemInfo.RemoveListener(OnItemInfo);
    }

    /// <summary>
    /// Whether the request carries the xinYun option; reset by ShowItem, toggled by btnXingYun and
    /// drawn by OnXinYun.
    /// </summary>
    private bool xinYun;

    /// <summary>
    /// The next level's delInfo entry when it names a required item, else null; the xinYun and shop
    /// buttons need it.
    /// </summary>
    private itemUpInfo itemUpInfo;
}
