/*
 * Carries either a confirm callback or a role; each constructor sets one and leaves the other
 * null.
 */
using UnityEngine;

public class UICommonItemScreenParameter : ScreenParameter
{
    public System.Action onConfirm;
	public Role role;

	public UICommonItemScreenParameter(System.Action _onConfirm)
	{
		onConfirm = _onConfirm;
	}

	public UICommonItemScreenParameter(Role _role)
	{
		role = _role;
	}
}
