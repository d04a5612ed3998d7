/*
 * Holds the inspector-assigned widgets for three groups, RenWu, CongWu and WuPing. Each group has
 * a toggle button, check image, container transform, input field and an extra button, and only the
 * first two groups add a dropdown.
 */
using UnityEngine.UI;
using UnityEngine;
using TMPro;

public class UIModifierRightAtcAtcBuMoCtrl : UISubCtrlBase
{
    public Button btnRenWu;
    public Image imgRenWu;
    public CommonNewDropDown dropDownRenWu;
    public Transform transRW;
    public TMP_InputField txtRWRenWu;
    public Button btnRWRenWuZhengJia;
    public Button btnCongWu;
    public Image imgCongWu;
    public CommonNewDropDown dropDownCongWu;
    public Transform transCW;
    public TMP_InputField txtCWRenWu;
    public Button btnCWRenWuZhengJia;
    public Button btnWuPing;
    public Image imgWuPing;
    public Transform transWP;
    public TMP_InputField txtWPRenWu;
    public Button btnWPRenWuZhengJia;
}
