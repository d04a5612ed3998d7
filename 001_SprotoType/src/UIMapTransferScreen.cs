/*
 * Shows a tabbed list of transfer entries read from config. The constructor groups every Transfer
 * config row by its group and keeps the condition list of the config entry with ID 9999. Entry i
 * of that list names tab i and picks its group. After the prefab loads, OnLoadSuccessed swaps
 * sprites, listens for the TransferTo response, wires the close button and calls InitScreen, which
 * binds each tab to its group's rows. Turning a tab on stores those rows in curTransferDefines and
 * rebuilds the reusable layout, whose per-cell callback hands row i to cell i; OnShow then selects
 * the first tab.
 */
using System.Collections.Generic;using UnityEngine;

using UnityEngine.UI;
using Data;
using DG.Tweening;
using Sproto;
using SprotoType;
using TMPro;

public class UIMapTransferScreen : ScreenBase
{
    private UIMapTransferCtrl m_Ctrl;
    /// <summary>
    /// Config rows keyed by group, built once in the constructor; within a group, rows keep their
    /// order from Common.m_Configs.Transfer.
    /// </summary>
    private Dictionary<int,List<TransferDefine>> transferDefines = new Dictionary<int,List<TransferDefine>>(); 
    /// <summary>
    /// Read in step with m_Ctrl.toggleMaps: entry i labels tab i and gives its groupId, so it needs
    /// at least as many entries as there are tabs.
    /// </summary>
    private List<transrequireInfo> transrequireInfos;
    /// <summary>
    /// Rows of the selected tab; OnUpdateMapItem indexes into it, so it has to be set before the
    /// layout asks for any cell.
    /// </summary>
    private List<TransferDefine> curTransferDefines;
    public bool isTran = false;
    public UIMapTransferScreen(ScreenParameter parameter) : base("UIMapTransfer", parameter)
    {
        var transfer = Common.m_Configs.GetTransferByID(9999);
        transrequireInfos = transfer.condtion;
        // Example: rows with group 1, 1 and 2 give {1: [first, second], 2: [third]}, because a
        // group's list is created when its first row is seen.
        foreach (var tran in Common.m_Configs.Transfer)
        {
            if(!transferDefines.ContainsKey(tran.group))
                transferDefines[tran.group] = new List<TransferDefine>();
            transferDefines[tran.group].Add(tran);
        }
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIMapTransferCtrl;
        OnHuanPi();
        // Paired with the UnRegSprotoEvent in OnClose, so the handler stops receiving responses
        // once the screen closes.
        EventManager.RegSprotoEvent<Transfer_TransferTo.response>(OnTransferTo);
        RegisterScreenClose(m_Ctrl.btnClose);
        InitScreen();
    }

    private void OnHuanPi()
    {
        // Fills slots 0 to 13 and 15 of huanPi.images and leaves slot 14 as the prefab set it;
        // slots 2 to 13 alternate between two sprites from the map-transfer bundle, which OnClose
        // recycles.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "renwutu");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "renwutu3");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "renwutu");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "renwutu3");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "renwutu");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "renwutu3");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "renwutu");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "renwutu3");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "renwutu");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "renwutu3");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "renwutu");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "renwutu3");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn_96");
    }
    
    private void InitScreen()
    {
        for (int i = 0; i < m_Ctrl.toggleMaps.Count; i++)
        {
            m_Ctrl.toggleMaps[i].txtName.text = LanguageUtil.GetLanguageMsgByID(transrequireInfos[i].lanId);
            m_Ctrl.toggleMaps[i].toggle.name = transrequireInfos[i].lanId.ToString();
            // A tab whose group has no config rows is hidden and gets no listener.
            if (transferDefines.ContainsKey((int) transrequireInfos[i].groupId))
            {
                m_Ctrl.toggleMaps[i].toggle.SetActiveEx(true);
                // Declared inside the loop so each listener keeps its own group id; a lambda
                // capturing i would see its final value, because a for loop shares one i across
                // iterations.
                int index = (int) transrequireInfos[i].groupId;
                m_Ctrl.toggleMaps[i].toggle.onValueChanged.AddListener(v =>
                {
                    // Only the turn-on event matters; the off event of the previous tab does
                    // nothing.
                    if (v)
                    {
                        curTransferDefines = transferDefines[index];
                        // cellCount is set before Rebuild so the layout makes one cell per row of
                        // the group.
                        m_Ctrl.reuseLayout.cellCount = curTransferDefines.Count;
                        m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
                    }
                });
            }
            else
            {
                m_Ctrl.toggleMaps[i].toggle.SetActiveEx(false);
            }
        }
        // Set after the tabs are bound; a count of zero keeps the list empty until OnShow selects
        // a tab.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(MapItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateMapItem;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    protected override void OnShow()
    {
        base.OnShow();
        // A Toggle does not raise onValueChanged when isOn is set to the value it already has, so
        // the explicit Invoke makes sure the first tab's rows load on every show; when the toggle
        // was off, the listener runs twice.
        m_Ctrl.toggleMaps[0].toggle.isOn = true;
        m_Ctrl.toggleMaps[0].toggle.onValueChanged.Invoke(true);
    }

    /// <summary>
    /// index runs from 0 to cellCount - 1, which lines up with curTransferDefines because cellCount
    /// was taken from its Count.
    /// </summary>
    void OnUpdateMapItem(SubScreenBase subScreenBase,int index)
    {
        (subScreenBase as MapItemScreen).UpdateItem(curTransferDefines[index]);
    }

    void OnTransferTo(Transfer_TransferTo.response response)
    {
        isTran = false;
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<Transfer_TransferTo.response>(OnTransferTo);
        // Releases the map-transfer bundle whose sprites OnHuanPi loaded.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"));
    }
}
