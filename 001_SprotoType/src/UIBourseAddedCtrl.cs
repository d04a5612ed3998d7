/*
 * Holds the inspector-assigned references for the listing panel: the bag grid, the selected item
 * preview, price and quantity steppers with their popup buttons, the currency toggles, the total
 * and the low and average price readouts.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;


public class UIBourseAddedCtrl : UISubCtrlBase
{
	public ReuseLayout reuseLayout;
	public TextMeshProUGUI currencyNum;
	public Button subtract;
	public Button add;
	public Button subtractsell;
	public Button addsell;
	public TextMeshProUGUI sellNum;
	public UICommonItemCtrl CommonItemCtrl;
	public TextMeshProUGUI txtQiangHua;
	public TextMeshProUGUI type;
	public TextMeshProUGUI info;
	public List<ToggleBase> content;
	public Button input;
	public GameObject vector;
	public Button btnSell;
	public Button btnNum;
	public GameObject posNum;
	public TextMeshProUGUI txtsellEnd;

	public TextMeshProUGUI txtLow;
	public TextMeshProUGUI txtAverage;
	public List<Image> pices;
	public Button btnYijia;
}
