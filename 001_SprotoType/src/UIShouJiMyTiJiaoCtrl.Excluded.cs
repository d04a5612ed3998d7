/*
 * Declares the inspector references of a screen. It has a RawImage, a level image, name, level and
 * point texts, four stat texts (Hp, Atc, Def, Agi), two ReuseGrids, left and right page buttons
 * with a page label, a huanPi skin container and a spare button.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIShouJiMyTiJiaoCtrl : UIScreenCtrlBase
{

    public RawImage raw;
    public UISetProperty setProperty;
    public Image imgLevel;
    public Button btnClose;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtLevel;
    public TextMeshProUGUI txtPoint;
    public TextMeshProUGUI txtHp;
    public TextMeshProUGUI txtAtc;
    public TextMeshProUGUI txtDef;
    public TextMeshProUGUI txtAgi;
    public ReuseGrid reuseBag;
    public Button btnLeft;
    public Button btnRight;
    public TextMeshProUGUI txtPage;
    public ReuseGrid reuseBichu;
    /// <summary>
    /// Must hold at least 16 images, in the order OnHuanPi assigns their sprites.
    /// </summary>
    public TemplateContainer huanPi;
    public Button btn;

}
