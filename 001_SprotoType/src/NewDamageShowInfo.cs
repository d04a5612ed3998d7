/*
 * Plain data holder pairing roleValue and rideValue with their colour strings and an isHeal flag;
 * it has no behaviour.
 */
using UnityEngine;
using DG.Tweening;

public class NewDamageShowInfo
{
    public long roleValue;
    public long rideValue;
    public string color;
    public string rideColor;
    /// <summary>
    /// 是否吃药
    /// </summary>
    public bool isHeal;

    public NewDamageShowInfo()
    {
    }
}
