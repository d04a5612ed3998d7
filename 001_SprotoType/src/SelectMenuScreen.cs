/*
 * Cycles through a list of strings with left and right buttons, wrapping at both ends, showing the
 * current entry and raising onValueChange with its index.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;

public class SelectMenuScreen : SubScreenBase
{
	public SelectMenuScreenEvent onValueChange = new SelectMenuScreenEvent();

	private SelectMenuCtrl m_Ctrl;

	private SelectMenuScreenParam m_Param;

	private int index;

	public int value
	{
		get
		{
			return index;
		}
		// m_Param is set only in OnInit, so the setter needs OnInit to have run; it wraps with
		// Mathf.Repeat, so with 3 entries -1 becomes 2 and 4 becomes 1.
		set
		{
			index = value;
			index = (int)Mathf.Repeat(index, m_Param.contents.Count);
			m_Ctrl.txtContent.text = m_Param.contents[index];
			onValueChange?.Invoke(index);
		}
	}

	public SelectMenuScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
		: base(_ctrl, parameter)
	{
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as SelectMenuCtrl;
		m_Param = param as SelectMenuScreenParam;
		m_Ctrl.btnLeft.onClick.AddListener(OnClickLeft);
		m_Ctrl.btnRight.onClick.AddListener(OnClickRight);
		// index starts at 0, so contents needs at least one entry.
		m_Ctrl.txtContent.text = m_Param.contents[index];
	}

	private void OnClickLeft()
	{
		// Decrements before wrapping: from 0 with 4 entries the index becomes 3.
		index = (int)Mathf.Repeat(--index, m_Param.contents.Count);
		m_Ctrl.txtContent.text = m_Param.contents[index];
		onValueChange?.Invoke(index);
	}

	private void OnClickRight()
	{
		index = (int)Mathf.Repeat(++index, m_Param.contents.Count);
		m_Ctrl.txtContent.text = m_Param.contents[index];
		onValueChange?.Invoke(index);
	}
}
