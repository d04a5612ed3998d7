/*
 * Holds the widget references for a newspaper screen (close and tips buttons, dropdown, manor
 * button and name, left and right panels, reuse layout, time text, reskin images) for a screen
 * class to drive.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINewspaperCtrl: UICtrlBase
{
    public Button brnClose;
    public CommonDropDown dropDown;
    public Button btnManor;
    public TextMeshProUGUI ManorName;
    public UINewspaperLeftManorCtrl leftManorCtrl;
    public Transform trans;  //左侧菜单
    public GameObject panle;  //面板
    public ReuseLayout reuseLayout;
    public UINewspaperRightCtrl rightCtrl;
    public TextMeshProUGUI txtTime;

    public Button tips;

    public TextMeshProUGUI proUGUI;

    public UIImgHuanPi huanPi;
}
