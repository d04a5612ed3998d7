/*
 * Prefab references for the create-team panel: list, buttons and toggle.
 */
namespace Framework.UI
{
	using UnityEngine.UI;

	public class UICreateTeamCtrl : UISubCtrlBase
	{
		public ReuseLayout reuseLayout;
		public Button btnCreate;
		public Button btnDimoss;
		public ToggleEx togTeamIsOn;
	}
}
