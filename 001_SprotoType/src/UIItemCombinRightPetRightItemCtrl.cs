/*
 * Holds the scene references for one pet tile: the petCtrl head, leavel image, gou marker, stage
 * markers, btn and disable overlay.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIItemCombinRightPetRightItemCtrl : UISubCtrlBase
{
	public CommonPetCtrl petCtrl;

	public Image leavel;

	public GameObject gou;

	public List<GameObject> stage;

	public Button btn;

	public Image disable;

	public UIItemCombinRightPetRightItemCtrl()
	{
	}
}
