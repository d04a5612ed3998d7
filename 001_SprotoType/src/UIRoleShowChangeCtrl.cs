/*
 * Inspector references for the appearance change page: three preview images, three payment
 * toggles, role and colour menus, cost text and confirm button.
 */
using UnityEngine;
using UnityEngine.UI;
using Framework;
using TMPro;

public class UIRoleShowChangeCtrl : UISubCtrlBase {
	public Image selectRaw;
	public Image leftRaw;
	public Image rightRaw;

    public ToggleBase togDiamond;
    public ToggleBase togMedal;
    public ToggleBase togOnLine;

	public SelectMenuCtrl roleMenu;
	public SelectMenuCtrl colorMenu;

    public TextMeshProUGUI  txtContent;
	public Button btnOk;
}
