/*
 * Holds the widgets UIModifierRightAtcZhuoChongZiDongScreen wires up: two toggles with images, an
 * item count with its buy button, two dropdowns, and the Xue input with its calculator.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using UnityEngine.UI;
using SprotoType;
using TMPro;

public class UIModifierRightAtcZhuoChongZiDongCtrl : UISubCtrlBase 
{ 
	public Button btnZhuaChong;
	public Image imgZhuaChong;
	public Button btnChangku;
	public TextMeshProUGUI txtGuantou;
	public ButtonBase btnAddGuantou;
	public Image imgChangku;
	
	public CommonNewDropDown dropDownZhu;
	public CommonNewDropDown dropDownXiao;
	
	public TMP_InputField txtXue;
	
	public Button btnSet;
	public Transform trans;
}
