/*
 * Drives the right-hand panel of the combine view. When an exchange entry is picked in Combin
 * mode, it loads that entry's config, asks DataManager for the list of required materials, shows
 * the success rate and the currency costs, and refreshes a fixed grid of eight material cells.
 * OnUpdateItem fills each cell, a UIItemCombinRightItemScreen, from the cached list. The server's
 * Item_NewExchangeItem reply is handled here as well: on success it opens the result effect for
 * the last picked entry and rebuilds the grid, and for other codes it shows a tip. Event handlers
 * are added in OnInit and removed in OnDestroy.
 */
using Data;
using System.Collections.Generic;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIItemCombinRightItemInfoCtrlCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;
    /// <summary>
    /// 成功率
    /// </summary>
    public TextMeshProUGUI txtChance;
    /// <summary>
    /// 必须货币需求
    /// </summary>
    public TextMeshProUGUI Currency;
    /// <summary>
    /// 必须货币需求布局
    /// </summary>
    public Transform Layout;

    public GameObject statusBar;
}

public class UIItemCombinRightItemInfoCtrlScreen: SubScreenBase
{
    /// <summary>
    /// Set in OnInit; the handlers below read it without a null check.
    /// </summary>
    private UIItemCombinRightItemInfoCtrlCtrl m_Ctrl;
    /// <summary>
    /// The entry last picked through OnItemCombinSelect; it stays null until the first pick, and
    /// the success handler reads its targetId.
    /// </summary>
    private ExchangeItemDefine exchangeItemDefine;
    /// <summary>
    /// Material list for the current entry; it starts empty so the first Rebuild fills every cell
    /// with null, and it is replaced on each pick.
    /// </summary>
    private List<DataManager.CombinItemInfo> combinItemInfos;

    public UIItemCombinRightItemInfoCtrlScreen(UISubCtrlBase _ctrl,ScreenParameter parameter) :base(_ctrl,parameter){}
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIItemCombinRightItemInfoCtrlCtrl;
        combinItemInfos = new List<DataManager.CombinItemInfo>();
        // The status bar stays hidden until UpdateRightPanel has shown a real entry.
        m_Ctrl.statusBar.SetActive(false);
        // Removing both handlers before InitEvent adds them leaves one subscription each if OnInit
        // runs again on the same screen.
        EventManager.UnRegSprotoEvent<Item_NewExchangeItem.response>(OnItemNewExchangeItem);
        EventManager.OnItemCombinSelect.RemoveListener(OnItemCombinSelect);
        InitEvent();
        InitScreen();
        // Builds the cells once with the empty list, so all eight start in the locked look.
        m_Ctrl.reuseLayout.Rebuild(false);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<Item_NewExchangeItem.response>(OnItemNewExchangeItem);
        EventManager.OnItemCombinSelect.RemoveListener(OnItemCombinSelect);
        // Cells created by the layout are destroyed here so their own event listeners are removed
        // as well.
        if (m_Ctrl.reuseLayout)
        {
            if (m_Ctrl.reuseLayout.subScreenList != null)
            {
                foreach (var subScreen in m_Ctrl.reuseLayout.subScreenList)
                {
                    subScreen.Destroy();
                }
            }

        }
    }


    private void InitEvent()
    {
        EventManager.RegSprotoEvent<Item_NewExchangeItem.response>(OnItemNewExchangeItem);
        EventManager.OnItemCombinSelect.AddEventListener(OnItemCombinSelect);
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIItemCombinRightItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // The grid has eight cells: materials past the eighth are not shown, and slots with no
        // material become null cells.
        m_Ctrl.reuseLayout.cellCount = 8;
    }

    private void OnItemNewExchangeItem(Item_NewExchangeItem.response resp)
    {
        // Result 1 is success; codes 0 and 2 to 5 map to fixed tips, and any other code is
        // ignored.
        if (resp.result == 1)
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIItemCombinEffectScreen>(new UIItemCombinEffectScreenParameter(true, (int)exchangeItemDefine.targetId), true);
            //执行成功后刷新界面
            m_Ctrl.reuseLayout.Rebuild(true);
        }
        else if(resp.result == 2)
		{
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70673));//合成材料不足，解锁失败
        }
        else if (resp.result == 3)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70674));//材料与要求不匹配
        }
        else if (resp.result == 4)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70675));//引导未完成
        }
        else if (resp.result == 5)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70676));//已解锁
        }
        else if (resp.result == 0)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70677));//参数无效
        }
    }

    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        UIItemCombinRightItemScreen item = subScreenBase as UIItemCombinRightItemScreen;
        // An index past the end of the list, e.g. index 5 with three materials, gets null, which
        // the cell draws as locked.
        if (combinItemInfos != null && index < combinItemInfos.Count)
            item.UpdateScreen(combinItemInfos[index]);
        else
            item.UpdateScreen(null);
    }


    void OnItemCombinSelect(long id, EUIItemCombinMode mode)
    {
        switch (mode)
        {
            case EUIItemCombinMode.Combin:
                exchangeItemDefine = Common.m_Configs.GetExchangeItemByID(id);
                UpdateRightPanel();
                break;
        }
    }

    /// <summary>
    /// 刷新右侧
    /// </summary>
    void UpdateRightPanel()
    {
        combinItemInfos = SingletonTemplate<DataManager>.Instance.GetCombinItems(exchangeItemDefine);
  
        // rate is divided by 10 before the percent sign is added, so a rate of 500 shows as 50%.
        m_Ctrl.txtChance.text = (exchangeItemDefine.rate/10).ToString() + "%";
        if (m_Ctrl.Layout)
        {
            // Old cost labels are cleared first so that picking another entry does not stack them.
            GameObjectEx.DelChildren(m_Ctrl.Layout);
            foreach (var info in exchangeItemDefine.requireInfos)
            {
                // Entries whose currency type is the enum's default value carry no currency cost
                // and get no label.
                if (info.currencyType != default(currencyEnum))
                {
                    // The Currency text works as a template: it is cloned under Layout and the
                    // clone is switched on.
                    var obj = Object.Instantiate(m_Ctrl.Currency, m_Ctrl.Layout);
                    obj.text = StringUtil.CurrecyToString((int)info.currencyType, info.currencyValue.ToString(), 35);
                    GameObjectEx.SetActiveEx(obj, true);  
                }
            }
            // The grid refresh, the status bar and the broadcast are inside the Layout check, so
            // without a Layout the list is updated but not shown.
            m_Ctrl.reuseLayout.Rebuild(true);
            m_Ctrl.statusBar.SetActive(true);
            // Hands the filled ctrl to OnGetCombinItem listeners.
            EventManager.OnGetCombinItem.BroadcastMessage(m_Ctrl);
        }
    }
}
