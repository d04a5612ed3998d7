/*
 * Widget references for the clan-war panel: a reusable list and three buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyClanWarsCtrl : UISubCtrlBase
{
	public ReuseLayout reuseLayout;
	public Button btnZhanBao;
	public Button btnZhiBo;
	public Button btnChongBo;
}
