/*
 * Provides the header cell of the foldable gift list. The ctrl holds a button, a name label and an
 * arrow image. On click, the screen flips its fold flag, rotates the arrow and asks the parent
 * FoldReuseLayout to change this index.
 */
using Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyGiftItemCtrl : UISubCtrlBase
{

	public Button btn;
	public TextMeshProUGUI _name;
	public Image img;
}
public class UIFamilyGiftItemScreen : SubScreenBase
{

	private UIFamilyGiftItemCtrl m_Ctrl;
	private ScrollCellParameter m_Param;
	private FoldReuseLayout reuseLayout;
	
	/// <summary>
	/// Starts false. SetImg maps false to 0 degrees and true to 180 degrees of rotation.
	/// </summary>
	private bool IsCellFold = false;
	public UIFamilyGiftItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
	{
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UIFamilyGiftItemCtrl;
		m_Param = param as ScrollCellParameter;
		reuseLayout=m_Param.reuseLayout as FoldReuseLayout;
		SetImg();
		// Clearing listeners first leaves exactly one handler if OnInit runs again on a reused
		// cell.
		m_Ctrl.btn.onClick.RemoveAllListeners();
		m_Ctrl.btn.onClick.AddListener(() =>
		{
			IsCellFold = !IsCellFold;
			SetImg();
			reuseLayout.ChangeCell(m_Param.index);
		});
	}
	/// <summary>
	/// 设置图片是上下
	/// </summary>
	private void SetImg()
	{
		if (!IsCellFold)
		{
			m_Ctrl.img.transform.rotation=Quaternion.Euler(0,0,0);
		}
		else
		{
			m_Ctrl.img.transform.rotation = Quaternion.Euler(0, 0, 180);
		}
	}

	public void UpdataItem(ManorSetDefine manor)
	{
		if (manor!=null)
		{
			m_Ctrl._name.text =LanguageUtil.GetLanguageMsgByID(manor.manorName);
		}
	}
}
