/*
 * Holds the two reuse layouts of the mode-2 tab panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMeleeRerunCtrl : UISubCtrlBase
{
    public ReuseLayout reuseTime;
    public ReuseLayout reuseLayout;
}
