/*
 * Nourish window for one item id. It lists every bag entry of that id, sorted so the best gain for
 * the targeted stat comes first, and lets the player pick several. Each pick or unpick arrives
 * through EventManager.OnClickMM, updates the pending sums in pros and redraws the current,
 * pending and cap text. The send button posts the picked item indexes with the pet index and type.
 * A successful eat response reloads the bag entries, clears the picks and sums, and rebuilds the
 * list.
 */
using System.Collections.Generic;
using SprotoType;
using UnityEngine;

public class UINourishScreen : ScreenBase
{
    private UINourishCtrl m_Ctrl;
    private UINourishScreenParameter m_Param;
    /// <summary>
    /// Every bag entry whose item id matches m_Param.itemId, in sort order; cell index i shows
    /// itemSets[i].
    /// </summary>
    private List<ItemSet> itemSets;
    /// <summary>
    /// Entries picked for sending; cleared whenever GetItemSet reloads.
    /// </summary>
    private List<ItemSet> ClickitemSets;
    /// <summary>
    /// Pending stat sums from the picked entries, indexed 0 hp, 1 attack, 2 defense, 3 agile, and
    /// shown beside vitArg, atkArg, defArg and dexArg.
    /// </summary>
    private List<int> pros;

    /// <summary>
    /// Caps shown as the denominator of each stat line.
    /// </summary>
    private int vitArg = 50;
    private int atkArg = 50;
    private int defArg = 50;
    private int dexArg = 50;

    /// <summary>
    /// pros starts as four zeros because SetMMPro and OnClickMM index it from 0 to 3.
    /// </summary>
    public UINourishScreen(ScreenParameter parameter) : base("UINourish", parameter)
    {
        itemSets = new List<ItemSet>();
        ClickitemSets = new List<ItemSet>();
        pros = new List<int>() { 0, 0, 0, 0 };
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // m_Ctrl is set only here, yet InitEvent and InitScreen read it, so this must run before
        // OnInit.
        m_Ctrl = ctrl as UINourishCtrl;

        OnHuanPi();
    }

    /// <summary>
    /// Index-based sprite swap; huanPi.images needs at least 19 entries in this order.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinourish"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinourish"), "img_weiyang_dikuang");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinourish"), "img_weiyang_dikuang2");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_shengming");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_gongji");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_fangyu");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_mingjie");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinourish"), "img_tianjia-quan");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinourish"), "img_weiyang_changtiao");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinourish"), "img_weiyang_anse");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_shengming");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_gongji");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_fangyu");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_mingjie");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinourish"), "img_weiyang_changtiao");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
    }

    protected override void OnInit()
    {
        base.OnInit();

        // The cast gives null for any other parameter type, and every later read of m_Param would
        // then throw.
        m_Param = param as UINourishScreenParameter;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        // The OnClickMM and eat response subscriptions made here are removed in OnClose.
        EventManager.OnClickMM.AddEventListener(OnClickMM);
        EventManager.RegSprotoEvent<Other_eatMMItem.response>(OneatMMItem);
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnNourish.onClick.AddListener(OnNourish);
    }

    private void InitScreen()
    {
        m_Ctrl.txtName.text = DataManager.Instance.GetItemNameById(m_Param.itemId);

        GetItemSet();

        // Cells are UINourishItemScreen instances filled through OnUpdateItem, with one cell per
        // matching bag entry.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UINourishItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = itemSets.Count;

        // pros is still all zeros here, so each line starts as current/cap.
        SetMMPro();
    }

    /// <summary>
    /// 获取道具
    /// </summary>
    private void GetItemSet()
    {
        itemSets.Clear();

        // Only bag entries with the exact item id are kept, one per stored entry.
        foreach (var item in DataManager.Instance.GetBagAllItem(0, ItemStorge.BAG))
        {
            if (item.Value.itemId == m_Param.itemId)
            {
                itemSets.Add(item.Value);
            }
        }

        itemSets.Sort(SortByID);
        // Picks are cleared on each reload but pros is not; OneatMMItem resets pros alongside this
        // call.
        ClickitemSets.Clear();
    }

    /// <summary>
    /// Orders entries by the targeted stat's fix, highest first, then by the sum of all four fixes,
    /// highest first. For 19629, if a has defense 5 with sum 7 and b has defense 5 with sum 9, the
    /// defenses tie and 9 against 7 puts b first. Any other item id returns 0 for every pair, and
    /// List.Sort is unstable, so that order is not fixed.
    /// </summary>
    private int SortByID(ItemSet a, ItemSet b)
    {
        long A = a.itemInfo.physicalDefenseFix + a.itemInfo.hpMaxFix + a.itemInfo.physicalAttackFix + a.itemInfo.agileFix;
        long B = b.itemInfo.physicalDefenseFix + b.itemInfo.hpMaxFix + b.itemInfo.physicalAttackFix + b.itemInfo.agileFix;

        switch (m_Param.itemId)
        {
            // 19629 targets defense, 19630 hp, 19631 attack and 19632 agile; OnSet uses the same
            // pairing.
            case 19629:
                //防御
                if (a.itemInfo.physicalDefenseFix != b.itemInfo.physicalDefenseFix)
                {
                    return b.itemInfo.physicalDefenseFix.CompareTo(a.itemInfo.physicalDefenseFix);
                }
                else
                {
                    return B.CompareTo(A);
                }
            case 19630:
                //生命
                if (a.itemInfo.hpMaxFix != b.itemInfo.hpMaxFix)
                {
                    return b.itemInfo.hpMaxFix.CompareTo(a.itemInfo.hpMaxFix);
                }
                else
                {
                    return B.CompareTo(A);
                }
            case 19631:
                //攻击
                if (a.itemInfo.physicalAttackFix != b.itemInfo.physicalAttackFix)
                {
                    return b.itemInfo.physicalAttackFix.CompareTo(a.itemInfo.physicalAttackFix);
                }
                else
                {
                    return B.CompareTo(A);
                }
            case 19632:
                //敏捷
                if (a.itemInfo.agileFix != b.itemInfo.agileFix)
                {
                    return b.itemInfo.agileFix.CompareTo(a.itemInfo.agileFix);
                }
                else
                {
                    return B.CompareTo(A);
                }
        }
        return 0;
    }

    /// <summary>
    /// Returns the one fix that matches the targeted stat for the current item id, or 0 for other
    /// ids.
    /// </summary>
    private long OnSet(ItemInfo itemInfo)
    {
        switch (m_Param.itemId)
        {
            case 19629:
                //防御
                return itemInfo.physicalDefenseFix;
            case 19630:
                //生命
                return itemInfo.hpMaxFix;
            case 19631:
                //攻击
                return itemInfo.physicalAttackFix;
            case 19632:
                //敏捷
                return itemInfo.agileFix;
            default:
                return 0;
        }
    }

    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        var Screen = subScreenBase as UINourishItemScreen;
        // An index past the end of the list leaves the cell as it was.
        if (itemSets.Count > index)
        {
            Screen.Updata(itemSets[index]);
        }
    }

    /// <summary>
    /// The type picks which argument is capped: 1 defense, 2 hp (vitArg), 3 attack, 4 agile; any
    /// other type skips the check.
    /// </summary>
    private void OnClickMM(ItemSet itemSet, bool selected, UINourishItemScreen itemScreen)
    {
        if (selected)
        {
            if (m_Param.type == 1)
            {
                // The cap test uses the total before this entry is added. defArg 46 with pending 3
                // gives 49 and is accepted, even if the entry adds 5 and the total reaches 54;
                // with pending 4 it gives 50, is refused, and the cell is unselected.
                if (m_Param.petInfo.defArg + pros[2] >= 50)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71269), true);
                    // A refusal leaves ClickitemSets and pros untouched.
                    itemScreen.SetSelect(false);
                    return;
                }
            }
            else if (m_Param.type == 2)
            {
                if (m_Param.petInfo.vitArg + pros[0] >= 50)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71269), true);
                    itemScreen.SetSelect(false);
                    return;
                }
            }
            else if (m_Param.type == 3)
            {
                if (m_Param.petInfo.atkArg + pros[1] >= 50)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71269), true);
                    itemScreen.SetSelect(false);
                    return;
                }
            }
            else if (m_Param.type == 4)
            {
                if (m_Param.petInfo.dexArg + pros[3] >= 50)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71269), true);
                    itemScreen.SetSelect(false);
                    return;
                }
            }

            ClickitemSets.Add(itemSet);
            // Every pick adds all four fixes, cast to int, not just the targeted one; unpicking
            // subtracts the same amounts.
            pros[0] += (int)itemSet.itemInfo.hpMaxFix;
            pros[1] += (int)itemSet.itemInfo.physicalAttackFix;
            pros[2] += (int)itemSet.itemInfo.physicalDefenseFix;
            pros[3] += (int)itemSet.itemInfo.agileFix;
        }
        else
        {
            // List.Remove drops the first equal entry and does nothing when none is found, while
            // the subtraction below still runs.
            ClickitemSets.Remove(itemSet);
            pros[0] -= (int)itemSet.itemInfo.hpMaxFix;
            pros[1] -= (int)itemSet.itemInfo.physicalAttackFix;
            pros[2] -= (int)itemSet.itemInfo.physicalDefenseFix;
            pros[3] -= (int)itemSet.itemInfo.agileFix;
        }

        SetMMPro();
    }

    private void OnNourish()
    {
        // Nothing is sent when there are no picks, and picks stay in place until a successful
        // response arrives.
        if (ClickitemSets.Count > 0)
        {
            var itemIndexs = new List<Other_eatMMItem.request.mmitemIndex>();
            foreach (var itemSet in ClickitemSets)
            {
                var itemindex = new Other_eatMMItem.request.mmitemIndex();
                itemindex.itemIndex = itemSet.itemInfo.itemIndex;
                itemIndexs.Add(itemindex);
            }

            // Sends each picked entry's itemIndex, the pet index, and the type from the left slot.
            ClientSendProtocolMsg.SendeatMMItem(itemIndexs, m_Param.petInfo.petIndex, m_Param.type);
        }
    }

    /// <summary>
    /// 成功吃元宠物果实
    /// </summary>
    /// <param name="response"></param>
    private void OneatMMItem(Other_eatMMItem.response response)
    {
        // A failed response changes nothing, so the picks and pending sums remain.
        if (response.isOK)
        {
            GetItemSet();
            // pros is replaced with a fresh zeroed list; GetItemSet has already emptied the picks,
            // which keeps the two in step.
            pros = new List<int>() { 0, 0, 0, 0 };
            m_Ctrl.reuseLayout.cellCount = itemSets.Count;
            // cellCount is set first and Rebuild runs after, so the rebuilt list matches the
            // reloaded entries.
            m_Ctrl.reuseLayout.Rebuild();
            SetMMPro();
        }
    }

    /// <summary>
    /// Each line shows current/cap when nothing is pending, current(+n)/cap in green for gains, and
    /// current(n)/cap in red for losses. vitArg 30 with pros[0] 4 gives
    /// "30(&lt;color=#6bff2a&gt;+4&lt;/color&gt;)/50"; with -2 the minus sign comes from the number
    /// itself, giving "30(&lt;color=#ff0800&gt;-2&lt;/color&gt;)/50".
    /// </summary>
    private void SetMMPro()
    {
        if (pros[0] == 0)
        {
            m_Ctrl.txtPro[0].text = string.Format("{0}/{1}", m_Param.petInfo.vitArg, vitArg);
        }
        else if (pros[0] > 0)
        {
            m_Ctrl.txtPro[0].text = string.Format("{0}(<color=#6bff2a>+{1}</color>)/{2}", m_Param.petInfo.vitArg, pros[0], vitArg);
        }
        else if (pros[0] < 0)
        {
            m_Ctrl.txtPro[0].text = string.Format("{0}(<color=#ff0800>{1}</color>)/{2}", m_Param.petInfo.vitArg, pros[0], vitArg);
        }

        if (pros[1] == 0)
        {
            m_Ctrl.txtPro[1].text = string.Format("{0}/{1}", m_Param.petInfo.atkArg, atkArg);
        }
        else if (pros[1] > 0)
        {
            m_Ctrl.txtPro[1].text = string.Format("{0}(<color=#6bff2a>+{1}</color>)/{2}", m_Param.petInfo.atkArg, pros[1], atkArg);
        }
        else if (pros[1] < 0)
        {
            m_Ctrl.txtPro[1].text = string.Format("{0}(<color=#ff0800>{1}</color>)/{2}", m_Param.petInfo.atkArg, pros[1], atkArg);
        }

        if (pros[2] == 0)
        {
            m_Ctrl.txtPro[2].text = string.Format("{0}/{1}", m_Param.petInfo.defArg, vitArg);
        }
        else if (pros[2] > 0)
        {
            m_Ctrl.txtPro[2].text = string.Format("{0}(<color=#6bff2a>+{1}</color>)/{2}", m_Param.petInfo.defArg, pros[2], defArg);
        }
        else if (pros[2] < 0)
        {
            m_Ctrl.txtPro[2].text = string.Format("{0}(<color=#ff0800>{1}</color>)/{2}", m_Param.petInfo.defArg, pros[2], defArg);
        }

        if (pros[3] == 0)
        {
            m_Ctrl.txtPro[3].text = string.Format("{0}/{1}", m_Param.petInfo.dexArg, dexArg);
        }
        else if (pros[3] > 0)
        {
            m_Ctrl.txtPro[3].text = string.Format("{0}(<color=#6bff2a>+{1}</color>)/{2}", m_Param.petInfo.dexArg, pros[3], dexArg);
        }
        else if (pros[3] < 0)
        {
            m_Ctrl.txtPro[3].text = string.Format("{0}(<color=#ff0800>{1}</color>)/{2}", m_Param.petInfo.dexArg, pros[3], dexArg);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.OnClickMM.RemoveListener(OnClickMM);
        EventManager.UnRegSprotoEvent<Other_eatMMItem.response>(OneatMMItem);
        // OnClose recycles just the uispr_uinourish bundle; the public bundles used in OnHuanPi
        // stay loaded.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinourish"));//资源管理器销毁ui
    }
}
