/*
 * Turns typed lines into an ordered command list for WaiGuaJiaoBen. Three buttons add a "MoveTo:",
 * "Transfer:" or "Buy:" prefix on a new line of the input. OnImplement parses every line and
 * stores each command's arguments in a list for its kind. It records the run order in
 * waiGuaJiaoBengTypes as a type (1 MoveTo, 2 Transfer, 3 Buy) plus an index into that kind's list.
 * It then passes all four lists to WaiGuaJiaoBen.SetData and closes the screen.
 */
using SprotoType;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWaiGuaScreen : ScreenBase
{
    private UIWaiGua m_Ctrl;
    List<WaiGuaJiaoBengType> waiGuaJiaoBengTypes = new List<WaiGuaJiaoBengType>();
    List<WaiGuaMoveTo> waiGuaMoveTos = new List<WaiGuaMoveTo>();
    List<WaiGuaTransfer> waiGuaTransfers = new List<WaiGuaTransfer>();
    List<WaiGuaBuy> waiGuaBuys = new List<WaiGuaBuy>();
    public UIWaiGuaScreen(ScreenParameter parameter) : base("UIWaiGua", parameter)
    {
    }
    /// <summary>
    /// m_Ctrl is set before InitEvent because every handler reads the controls through it.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIWaiGua;
        InitEvent();
    }
    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.moveTo.onClick.AddListener(OnMoveTo);
        m_Ctrl.transfer.onClick.AddListener(OnTransfer);
        m_Ctrl.btn.onClick.AddListener(OnImplement);
        m_Ctrl.btnBuy.onClick.AddListener(OnBuy);
    }
    void OnImplement()
    {
        if (!string.IsNullOrEmpty(m_Ctrl.input.text))
        {
            // New lists are built instead of clearing the old ones, because SetData keeps the
            // references and a running script still reads them.
            waiGuaJiaoBengTypes = new List<WaiGuaJiaoBengType>();
            waiGuaMoveTos = new List<WaiGuaMoveTo>();
            waiGuaTransfers = new List<WaiGuaTransfer>();
            waiGuaBuys = new List<WaiGuaBuy>();
            string[] lines = m_Ctrl.input.text.Split("\n", StringSplitOptions.None);
            for (int i = 0; i < lines.Length; i++)
            {
                if (!string.IsNullOrEmpty(lines[i]))
                {
                    // The keyword before ':' must match exactly; lines with any other keyword are
                    // skipped. For example, "MoveTo:12,34" adds x 12, y 34 and a type-1 entry
                    // pointing at the new item's index.
                    string[] parts = lines[i].Split(":", StringSplitOptions.None);
                    string startWith = parts[0];
                    switch (startWith)
                    {
                        case "MoveTo":
                            if (parts.Length > 1)
                            {
                                string[] values = parts[1].Split(",", StringSplitOptions.None);
                                // Lines with fewer than two values are dropped. A non-numeric
                                // value makes int.Parse throw, so SetData and CloseSelf are not
                                // reached.
                                if (values.Length > 1)
                                {
                                    WaiGuaMoveTo moveTo = new WaiGuaMoveTo() { x = int.Parse(values[0]), y = int.Parse(values[1]) };
                                    waiGuaMoveTos.Add(moveTo);
                                    WaiGuaJiaoBengType jiaoBengType = new WaiGuaJiaoBengType() { type = 1, index = waiGuaMoveTos.Count - 1 };
                                    waiGuaJiaoBengTypes.Add(jiaoBengType);
                                }
                            }
                            break;
                        case "Transfer":
                            if (parts.Length > 1)
                            {
                                string[] values = parts[1].Split(",", StringSplitOptions.None);
                                if (values.Length > 1)
                                {
                                    // Both ids are indices that WaiGuaJiaoBen resolves against its
                                    // transfer tables.
                                    WaiGuaTransfer transfer = new WaiGuaTransfer() { leftId = int.Parse(values[0]), rightId = int.Parse(values[1]) };
                                    waiGuaTransfers.Add(transfer);
                                    WaiGuaJiaoBengType jiaoBengType = new WaiGuaJiaoBengType() { type = 2, index = waiGuaTransfers.Count - 1 };
                                    waiGuaJiaoBengTypes.Add(jiaoBengType);
                                }
                            }
                            break;
                        case "Buy":
                            if (parts.Length > 1)
                            {
                                string[] values = parts[1].Split(",", StringSplitOptions.None);
                                if (values.Length > 1)
                                {
                                    // The count defaults to 1: "Buy:2,5" gives currency 2, index
                                    // 5, count 1, while "Buy:2,5,3" gives count 3.
                                    if (values.Length > 2)
                                    {
                                        WaiGuaBuy buy = new WaiGuaBuy() { currency = int.Parse(values[0]), index = int.Parse(values[1]), count = int.Parse(values[2]) };
                                        waiGuaBuys.Add(buy);
                                        WaiGuaJiaoBengType jiaoBengType = new WaiGuaJiaoBengType() { type = 3, index = waiGuaBuys.Count - 1 };
                                        waiGuaJiaoBengTypes.Add(jiaoBengType);
                                    }
                                    else
                                    {
                                        WaiGuaBuy buy = new WaiGuaBuy() { currency = int.Parse(values[0]), index = int.Parse(values[1]), count = 1 };
                                        waiGuaBuys.Add(buy);
                                        WaiGuaJiaoBengType jiaoBengType = new WaiGuaJiaoBengType() { type = 3, index = waiGuaBuys.Count - 1 };
                                        waiGuaJiaoBengTypes.Add(jiaoBengType);
                                    }
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            WaiGuaJiaoBen.Instance.SetData(waiGuaJiaoBengTypes, waiGuaMoveTos, waiGuaTransfers, waiGuaBuys);
            CloseSelf();
        }
    }
    /// <summary>
    /// Only edits the text; nothing runs until the execute button is pressed.
    /// </summary>
    void OnMoveTo()
    {
        if (!string.IsNullOrEmpty(m_Ctrl.input.text))
        {
            m_Ctrl.input.text += "\nMoveTo:";
        }
        else
        {
            m_Ctrl.input.text = "MoveTo:";
        }
    }
    void OnTransfer()
    {
        if (!string.IsNullOrEmpty(m_Ctrl.input.text))
        {
            m_Ctrl.input.text += "\nTransfer:";
        }
        else
        {
            m_Ctrl.input.text = "Transfer:";
        }
    }
    void OnBuy()
    {
        if (!string.IsNullOrEmpty(m_Ctrl.input.text))
        {
            m_Ctrl.input.text += "\nBuy:";
        }
        else
        {
            m_Ctrl.input.text = "Buy:";
        }
    }
}
/// <summary>
/// One step of the run: type selects the list, and index is the position in it.
/// </summary>
public class WaiGuaJiaoBengType
{
    public int type;
    public int index;
}
public class WaiGuaMoveTo
{
    public int x;
    public int y;
}
public class WaiGuaTransfer
{
    public int leftId;
    public int rightId;
}
public class WaiGuaBuy
{
    public int currency;
    public int index;
    public int count;
}
