/*
 * Drives one stat row, showing a value as text and as a fill bar. The bar's width is the value's
 * share of the range maximum times a fixed width of 384. OnInit blanks the row. The two-argument
 * OnUpdata shows a plain value with its range, and the three-argument one shows a new value with a
 * marker for the change.
 */
using UnityEngine;

public class UIXiShuiLeftItemScreen : SubScreenBase
{
    private UIXiShuiLeftItemCtrl m_Ctrl;
    private const float width = 384;
    public UIXiShuiLeftItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIXiShuiLeftItemCtrl;
        InitScreen();
    }

    private void InitScreen()
    {
        m_Ctrl.txtMinMax.text = "";
        m_Ctrl.imgUp.SetActiveEx(false);
        m_Ctrl.imgDown.SetActiveEx(false);
        m_Ctrl.txtNow.text = "";
        m_Ctrl.imgFill.transform.rectTransform().sizeDelta = new Vector2(0, m_Ctrl.imgFill.transform.rectTransform().sizeDelta.y); //进度条长度
    }

    public void OnUpdata(long _num, string str)
    {
        m_Ctrl.txtNow.text = _num.ToString();
        m_Ctrl.txtMinMax.text = str;
        // The range string is split on '-' and its second part is taken as the maximum; with
        // "100-500" and 250 the fill is 250/500*384 = 192 wide.
        string[] s = str.Split("-");
        float aa = (_num/float.Parse(s[1]));
        m_Ctrl.imgFill.transform.rectTransform().sizeDelta = new Vector2(aa*width, m_Ctrl.imgFill.transform.rectTransform().sizeDelta.y); //进度条长度
    }

    public void OnUpdata(long _num, long _Nownum, string str)
    {
        string[] s = str.Split("-");
        float aa = (_Nownum/float.Parse(s[1]));
        m_Ctrl.imgFill.transform.rectTransform().sizeDelta = new Vector2(aa*width, m_Ctrl.imgFill.transform.rectTransform().sizeDelta.y); //进度条长度
        // A positive difference shows only the up marker, a negative one only the down marker, and
        // zero shows neither; both texts get the same signed value, and the range text is left as
        // it was.
        long disNum = _Nownum - _num;
        m_Ctrl.imgUp.SetActiveEx(disNum>0);
        m_Ctrl.imgDown.SetActiveEx(disNum<0);
        m_Ctrl.txtUp.text = disNum.ToString();
        m_Ctrl.txtDown.text = disNum.ToString();
        m_Ctrl.txtNow.text = _Nownum.ToString();
    }
}
