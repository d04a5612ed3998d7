/*
 * Screen parameter carrying one integer, num, set by its constructor.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIXuanShangScreenParameter : ScreenParameter
{
    public int num;

    public UIXuanShangScreenParameter(int num)
    {
        this.num = num;
    }
}
