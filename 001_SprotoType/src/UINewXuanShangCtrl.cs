/*
 * Holds the references assigned in the Inspector for a bounty screen: close, tab and select
 * buttons, tab images, four sub-panel controllers and a skin swapper. A screen parameter carries
 * one int.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
public class UINewXuanShangCtrl : UICtrlBase {
    public Button btnClose, btnGuangC, togWd, togLog;
    public TextMeshProUGUI txtRW;
    public List<Image> imgTogs;
    public UINewXuanShangZXCtrl xuanShangZXCtrl;
    public UIXuanShangGuangChangCtrl guangChangCtrl;
    public UIXuanShangMyCtrl xuanShangMyCtrl;
    public UIXuanShangLogCtrl xuanShangLogCtrl;
    public Button btnSelect, btnItem;
    public Transform trans;
    public UIImgHuanPi huanPi;

}

public class UINewXuanShangScreenParameter : ScreenParameter
{
    public int num;
    public UINewXuanShangScreenParameter(int num)
    {
        this.num = num;
    }
}
