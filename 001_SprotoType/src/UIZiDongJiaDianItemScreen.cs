/*
 * Shows one row of the automatic attribute-point list: its order number and attribute name, the
 * role's current value of that attribute, and the amount set for it. A UIJiSuanQiScreen popup
 * edits the amount directly on the diyPointListInfo object the parent passed in, so changes show
 * in the parent's list without copying. Clicking the row broadcasts its diyPointListInfo through
 * EventManager.OnSelectJD, then highlights this row and clears the others in the same layout.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using SprotoType;

public class UIZiDongJiaDianItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtDangQian;
    public TextMeshProUGUI txtSet;
    public Button btnSet;
    public Transform trans;
    public List<Image> imgSelect;
    public Button btn;
}
/// <summary>
/// UI界面——自动加点
/// </summary>
public class UIZiDongJiaDianItemScreen : SubScreenBase
{

    private UIZiDongJiaDianItemCtrl m_Ctrl;
    /// <summary>
    /// This is the scroll cell parameter, and its reuseLayout gives access to the sibling rows for
    /// deselection.
    /// </summary>
    private ScrollCellParameter m_Param;
    /// <summary>
    /// Kept between Updata calls, so a refresh without a current selection leaves the highlight as
    /// it was.
    /// </summary>
    bool select;
    public diyPointListInfo diyPoint;
    public UIZiDongJiaDianItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    /// <summary>
    /// 子类重写 用于初始化界面。
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIZiDongJiaDianItemCtrl;
        m_Param = param as ScrollCellParameter;
        m_Ctrl.btnSet.onClick.RemoveAllListeners();
        m_Ctrl.btnSet.onClick.AddListener(() =>
        {
            // The popup starts at the current amount and is given 999. Its callback writes the
            // picked number into the shared diyPoint and its label.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(new UIJiSuanQiScreenParameter(999, diyPoint.value, m_Ctrl.trans, (_num) =>
            {
                diyPoint.value = _num;
                m_Ctrl.txtSet.text = diyPoint.value + "";
            }), true);
        });
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            // The broadcast goes out before the highlight changes. The parent stores the selected
            // entry from it, which its up and down buttons then act on.
            EventManager.OnSelectJD.BroadcastMessage(diyPoint);
            foreach (var item in m_Param.reuseLayout.subScreenList)
            {
                var rowScreen = item as UIZiDongJiaDianItemScreen;
                if (rowScreen != this)
                {
                    rowScreen.OnSelect(false);
                }
            }

            OnSelect(true);
          
        });
    }

    /// <summary>
    /// Maps the entry's type to a localized name and the matching role attribute (vitality,
    /// strength, stamina, speed). For example, a speed entry with sort 4 shows "4:" followed by
    /// message 70037. An unknown type leaves both texts unchanged.
    /// </summary>
    public void Updata(diyPointListInfo _diyPoint, Role role, diyPointListInfo nowdiyPoint)
    {
        diyPoint = _diyPoint;
        var name = (DiyPointType)diyPoint.type;
        switch (name)
        {
            case DiyPointType.CYDPT_Vitality:
                m_Ctrl.txtName.text = diyPoint.sort + ":" + LanguageUtil.GetLanguageMsgByID(70036);
                m_Ctrl.txtDangQian.text = role.roleAttr.vitality + "";
                break;
            case DiyPointType.CYDPT_Power:
                m_Ctrl.txtName.text = diyPoint.sort + ":" + LanguageUtil.GetLanguageMsgByID(70038);
                m_Ctrl.txtDangQian.text = role.roleAttr.strength + "";
                break;
            case DiyPointType.CYDPT_Durable:
                m_Ctrl.txtName.text = diyPoint.sort + ":" + LanguageUtil.GetLanguageMsgByID(70039);
                m_Ctrl.txtDangQian.text = role.roleAttr.stamina + "";
                break;
            case DiyPointType.CYDPT_Speed:
                m_Ctrl.txtName.text = diyPoint.sort + ":" + LanguageUtil.GetLanguageMsgByID(70037);
                m_Ctrl.txtDangQian.text = role.roleAttr.speed + "";
                break;
            default:
                break;
        }
        m_Ctrl.txtSet.text = diyPoint.value + "";

        // The highlight follows the attribute type, not the row position, so a row that moves
        // keeps the selection. With a null selection, the previous highlight is kept.
        if (nowdiyPoint != null)
        {
            if (diyPoint.type == nowdiyPoint.type)
            {
                select = true;
            }
            else
            {
                select = false;
            }
        }
            OnSelect(select);
    }

    public void OnSelect(bool selected)
    {
        select = selected;
        foreach (var item in m_Ctrl.imgSelect)
        {
            item.SetActiveEx(select);
        }
    }
   
}
