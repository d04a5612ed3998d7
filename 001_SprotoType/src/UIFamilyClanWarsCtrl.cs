/*
 * Holds the clan-wars tab references: a reuse layout and three buttons.
 */
using UnityEngine.UI;

public class UIFamilyClanWarsCtrl : UISubCtrlBase
{
	public ReuseLayout reuseLayout;

	public Button btnZhiBo;

	public Button btnChongBo;

	public Button btnZhanBao;
}
