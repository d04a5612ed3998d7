/*
 * Renders a list of item attributes as rows cloned from a hidden template image, and each Updata
 * call discards the previous rows before building new ones.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINewStoreRightItem2Screen : SubScreenBase
{
	public UINewStoreRightItem2Screen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

	private UINewStoreRightItem2Ctrl m_Ctrl;
	/// <summary>
	/// Clones made by the last Updata call, kept so the next call can destroy them.
	/// </summary>
	List<Image> imgs = new List<Image>();

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UINewStoreRightItem2Ctrl;
		// The template itself stays hidden, and only its clones are shown.
		m_Ctrl.img.SetActiveEx(false);
	}

	public void Updata(List<ItemAttribute> itemAttribute)
	{
		if (imgs != null && imgs.Count > 0)
		{
			foreach (var item in imgs)
			{
				Object.Destroy(item.gameObject);
			}
		}
		imgs.Clear();
		foreach (var item in itemAttribute)
		{
			Image img = Object.Instantiate(m_Ctrl.img, m_Ctrl.trans);
			// Child 0 of the template gets the name and child 1 the value; a range shows as
			// min~max, e.g. min 5 and max 10 give "5~10", while equal bounds such as 7 and 7 show
			// just "7".
			if (item.min != item.max)
			{
				img.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = item.name;
				img.transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = string.Format("{0}~{1}", item.min, item.max);
			}
			else
			{
				img.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = item.name;
				img.transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = item.min.ToString();
			}
			img.SetActiveEx(true);
			imgs.Add(img);
		}
	}
}
