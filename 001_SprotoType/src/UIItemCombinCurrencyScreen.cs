/*
 * Keeps the currency bar in step with the logged-in role. The first call creates one child screen
 * for each slot controller through the parent screen. Each later call, fired by the
 * currency-change event for the current role, re-runs Init on those screens. The event listener
 * lives from OnInit to OnDestroy.
 */
using Data;
using System.Collections.Generic;

public class UIItemCombinCurrencyScreen : SubScreenBase
{
    private UIItemCombinCurrencyCtrl m_Ctrl;
    /// <summary>
    /// Created once and reused. A non-empty list tells InitScreen that the slots are already built.
    /// </summary>
    private List<CurrecyItemScreen> itemScreens = new List<CurrecyItemScreen>();

    public UIItemCombinCurrencyScreen(UISubCtrlBase ctrlBase, ScreenParameter parameter) : base(ctrlBase, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = (UIItemCombinCurrencyCtrl)ctrl;
        EventManager.OnCurrencyChange.AddEventListener(OnCurrencyChange);
        InitScreen();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnCurrencyChange.RemoveListener(OnCurrencyChange);
    }

    private void OnCurrencyChange(long rid)
    {
        // Changes for any other role id are ignored.
        if (Role.curLoginRid == rid)
        {
            InitScreen();
        }
    }

    private void InitScreen()
    {
        if (itemScreens.Count == 0)
        {
            for (int i = 0; i < m_Ctrl.list.Count; i++)
            {
                // Child screens are created through the parent screen, which is expected to manage
                // their lifetime.
                itemScreens.Add(m_Ctrl.parentScreen.CreateSubScreen<CurrecyItemScreen>(m_Ctrl.list[i]));
            }
        }
        else
        {
            for (int i = 0; i < itemScreens.Count; i++)
            {
                // A refresh re-initialises the existing screens rather than creating new ones.
                itemScreens[i].Init();
            }
        }
    }
}
