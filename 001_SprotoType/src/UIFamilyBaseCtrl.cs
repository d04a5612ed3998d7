/*
 * Holds references UIFamilyBaseScreen uses for its member list, online count, buttons and
 * sort-direction images.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine.UI;

public class UIFamilyBaseCtrl : UISubCtrlBase
{
	public ReuseLayout reuseLayout;

	public TextMeshProUGUI onLine;

	public Button top;

	public Button btnvideo;

	public Button btnSort;

	public List<Image> imgSort;
}
