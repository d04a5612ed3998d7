/*
 * Shows a reusable dialog with a message and two buttons, and runs the callback that InitConfirm
 * stored for the button pressed. Awake hides the window and wires the buttons, so a click before
 * any InitConfirm call runs nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// 更新确认提示
/// </summary>
public class UIUpdateConfirm : MonoBehaviour
{

	public GameObject m_comfirmWin;
	public TextMeshProUGUI m_confirmString;
	public Button m_comfirmCancle;
	public Button m_comfirmOk;

	private Action m_okAction;
	private Action m_cancleAction;

	private void Awake()
	{
		m_comfirmWin.SetActive(false);
		m_comfirmCancle.onClick.AddListener(OnClickClose);
		m_comfirmOk.onClick.AddListener(OnClickOk);
	}

	public void InitConfirm(string str, Action okAction = null, Action cancleAction = null)
	{
		m_comfirmWin.SetActive(true);
		m_okAction = okAction;
		m_cancleAction = cancleAction;
		m_confirmString.text = str;
	}

	public void OnClickOk()
	{
		m_comfirmWin.SetActive(false);
		if (m_okAction != null)
		{
			// Clearing the field before the call lets the callback call InitConfirm again without
			// its new action being erased.
			Action okAction = m_okAction;
			m_okAction = null;
			okAction();
		}
	}

	public void OnClickClose()
	{
		m_comfirmWin.SetActive(false);
		if (m_cancleAction != null)
		{
			m_cancleAction();
			m_cancleAction = null;
		}
	}

}
