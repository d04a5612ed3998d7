/*
 * Holds one pet list cell's button, selection marker, head image, name and level text.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIPutInPetItemCtrl : UISubCtrlBase
{
	public Button btn;

	public GameObject select;

	public CommonPetCtrl petCtrl;

	public TextMeshProUGUI _name;

	public TextMeshProUGUI level;
}
