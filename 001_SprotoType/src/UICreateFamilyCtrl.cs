/*
 * Inspector-assigned widgets for the create-family dialog: name and tenet inputs, two elf choices,
 * a badge picker and confirm button.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UICreateFamilyCtrl : UICtrlBase
{
    public  Button btnClose;
    public Button btnAdd;
    public RawImage raw;

    public Button butok;

    public TMP_InputField InputName;
    public TMP_InputField InputTenet;
    public Button muriel;
    public Button dark;
    public TextMeshProUGUI elfName;
    public GameObject murielSelect;
    public GameObject darkSelect;
    public TextMeshProUGUI txt;
    public UIImgHuanPi huanPi;
}
