/*
 * Holds scene references for a settings panel and has no logic of its own. Three groups each pair
 * a toggle button and image with three value input fields. The first two groups also have a
 * dropdown. Two further toggles follow, one with decrease and increase buttons around a text
 * label.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIModifierRightAtcAtcBuXueCtrl : UISubCtrlBase
{
    public Button btnJinLing;
    public Image imgJinLing;
    public CommonNewDropDown dropDownJinLing;

    public Button btnJLRenWuSet;
    public Transform transRW;
    public TMP_InputField txtJLRenWu;

    public Button btnJLCongWuJianShao;
    public Transform transJLCW;
    public TMP_InputField txtJLCongWu;

    public Button btnJLQiCongJianShao;
    public Transform transJLQC;
    public TMP_InputField txtJLQiCong;


    public Button btnCongWu;
    public Image imgCongWu;
    public CommonNewDropDown dropDownCongWu;

    public Transform transCWRW;
    public TMP_InputField txtCWRenWu;
    public Button btnCWRenWuZhengJia;

    public Transform transCWCW;
    public TMP_InputField txtCWCongWu;
    public Button btnCWCongWuZhengJia;

    public Transform transCWQC;
    public TMP_InputField txtCWQiCong;
    public Button btnCWQiCongZhengJia;


    public Button btnWuPing;
    public Image imgWuPing;

    public TMP_InputField txtWPRenWu;
    public Button btnWPRenWuSet;
    public Transform transWPRenWu;

    public TMP_InputField txtWPCongWu;
    public Button btnWPCongWuSet;
    public Transform transWPCongWu;

    public TMP_InputField txtWPQiCong;
    public Button btnWPQiCongSet;
    public Transform transWPQiCong;

    public Button btnZhanCong;
    public Image imgZhanCong;

    /// <summary>
    /// This value uses decrease and increase buttons around a text label, not an input field like
    /// the others.
    /// </summary>
    public Button btnZCJianShao;
    public TextMeshProUGUI txtZC;
    public Button btnZCZhengJia;

    public Button btnQiCong;
    public Image imgQiCong;
}
