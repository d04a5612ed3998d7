/*
 * Holds the text labels that an item screen of the record list fills in.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using UnityEngine.UI;
using SprotoType;
using TMPro;

public class UIModifierRightAtcZhuoChongZuoChongItemCtrl : UISubCtrlBase 
{ 
	public List<TextMeshProUGUI> txts;
}
