/*
 * Holds the two reusable lists of the replay view: dates and the videos of a date.
 */
using UnityEngine;

public class UILuanDouRerunCtrl : UISubCtrlBase
{
    public ReuseLayout reuseTime;
    public ReuseLayout reuseLayout;
}
