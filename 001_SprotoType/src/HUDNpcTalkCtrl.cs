using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LibCurrency;

/// <summary>
/// Dot images that HUDNpcTalkEntity shows in sequence.
/// </summary>
public class HUDNpcTalkCtrl : HUDObject
{
    public List<SpriteRenderer> imgs;
}
