/*
 * Holds the widgets UIModifierRightAtcZhuoChongZuoChongScreen wires up: the Diuqi toggle, three
 * inputs each with a calculator button and anchor, the reusable record list, page buttons with
 * their label, and a delete button.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using UnityEngine.UI;
using SprotoType;
using TMPro;

public class UIModifierRightAtcZhuoChongZuoChongCtrl : UISubCtrlBase 
{ 
	public Button btnDiuqi;
	public Image imgDiuqi;
	
	
	public TMP_InputField txtGong;
	public Button btnGong;
	public Transform transGong;
	
	public TMP_InputField txtFang;
	public Button btnFang;
	public Transform transFang;
	
	public TMP_InputField txtMing;
	public Button btnMing;
	public Transform transMing;
	
	public ReuseLayout reuseLayout;
	
	public Button btnJian;
	public TMP_InputField txtNum;
	public Button btnAdd;
	
	public Button btnDel;
	
}
