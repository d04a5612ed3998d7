/*
 * Holds the inspector-assigned references for the store's right-hand purchase pane: title, three
 * alternative detail panels, quantity buttons and text, balance, cost and currency icons.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINewStoreRightCtrl : UISubCtrlBase
{
	public TextMeshProUGUI txtTitle;
	public UINewStoreRightItem1Ctrl item1Ctrl;
	public UINewStoreRightItem2Ctrl item2Ctrl;
	public UINewStoreRightItem3Ctrl item3Ctrl;
	public Button btnOk;
	public Button btnSub;
	public Button btnAdd;
	public TextMeshProUGUI txtHasDiamond;
	public TextMeshProUGUI txtCost;
	public Button btnInput;
	public Image imgCurrecy;
    public Image imgCurrecy1;
    public TextMeshProUGUI txtNum;
}
