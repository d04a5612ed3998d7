/*
 * Holds the controller for each currency slot in the combine window's currency bar.
 */
using System.Collections.Generic;

public class UIItemCombinCurrencyCtrl : UISubCtrlBase
{
    public List<CurrecyItemCtrl> list;
}
