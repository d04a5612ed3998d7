/*
 * Holds references to the two child ctrls that UIModifierRightAtcZhuoChongScreen turns into
 * sub-screens.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using UnityEngine.UI;
using SprotoType;
using TMPro;

public class UIModifierRightAtcZhuoChongCtrl : UISubCtrlBase 
{ 
	public UIModifierRightAtcZhuoChongZiDongCtrl chongZiDongCtrl;
	public UIModifierRightAtcZhuoChongZuoChongCtrl zhuoChongZuoChongCtrl;
}
