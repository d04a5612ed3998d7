/*
 * Holds the sprites that HUDNpcTalkEntity lights in a growing sequence.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HUDNpcTalkCtrl : HUDObject
{
    public List<SpriteRenderer> imgs;
}
