/*
 * Holds the scene references for one refinery slot: gameLock, bg, icon, the optional add marker,
 * the symbol count text and btn.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIItemCombinRightItemRefineryItemCtrl : UISubCtrlBase
{
	public GameObject gameLock;

	public GameObject bg;

	public Image icon;

	public GameObject add;

	public TextMeshProUGUI symbol;

	public Button btn;

	public UIItemCombinRightItemRefineryItemCtrl()
	{
	}
}
