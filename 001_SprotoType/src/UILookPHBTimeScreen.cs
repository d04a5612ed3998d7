/*
 * Shows a name and a time passed in as two strings. After loading, it sets the first skin image to
 * a sprite from the uispr_billboard bundle. OnInit copies str1 to the name label. It copies str2
 * to the time label with each newline replaced by two spaces, so "a\nb" shows as "a  b".
 */
using UnityEngine;

public class UILookPHBTimeScreenParameter : ScreenParameter
{
	public string str1;
	public string str2;

	public UILookPHBTimeScreenParameter(string _str1, string _str2)
    {
		str1 = _str1;
		str2 = _str2;
    }
}

public class UILookPHBTimeScreen : ScreenBase
{
	UILookPHBTimeCtrl m_Ctrl;
	UILookPHBTimeScreenParameter m_Param;
	public UILookPHBTimeScreen(ScreenParameter parameter) : base("UILookPHBTime", parameter)
	{
	}

	protected override void OnLoadSuccessed()
	{
		base.OnLoadSuccessed();
		m_Ctrl = ctrl as UILookPHBTimeCtrl;
		OnHuanPi();
	}

	void OnHuanPi()
	{
		m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "tijiaoshijian");
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Param = param as UILookPHBTimeScreenParameter;
		m_Ctrl.txtName.text = m_Param.str1;
		m_Ctrl.txtTime.text = m_Param.str2.Replace("\n", "  ");
	}
}
