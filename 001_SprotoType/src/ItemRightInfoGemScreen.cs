/*
 * Shows a row of slots from a two-part count. All slots are hidden first. The first num slots are
 * shown with their first child hidden, and the next count slots are shown with that child active.
 * Slots past num + count stay hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ItemRightInfoGemScreen : SubScreenBase
{
    private ItemRightInfoGemCtrl m_Ctrl;

    public ItemRightInfoGemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (ItemRightInfoGemCtrl)ctrl;
    }

    /// <summary>
    /// Example: with num 2 and count 1, slots 0 and 1 are shown without the child, slot 2 is shown
    /// with it, and the rest are hidden. num + count must not exceed gem.Count, or the indexing
    /// throws. Zero or negative values skip their loop.
    /// </summary>
    public void Updata(int count, int num)
    {
        // Hiding everything first clears any slots left on from an earlier, larger call.
        foreach (var item in m_Ctrl.gem)
        {
            item.SetActive(false);
        }

        if (num > 0)
        {
            for (int i = 0; i < num; i++)
            {
                m_Ctrl.gem[i].SetActive(true);
                m_Ctrl.gem[i].transform.GetChild(0).SetActiveEx(false);
            }
        }


        if (count > 0)
        {
            for (int j = 0; j < count; j++)
            {
                // Offsetting by num places these slots right after the first group.
                m_Ctrl.gem[j + num].SetActive(true);
                m_Ctrl.gem[j + num].transform.GetChild(0).SetActiveEx(true);
            }
        }
    }
}
