/*
 * Holds the scene references for one pet cell: a model preview, element properties, stat texts,
 * and a button plus an image that show the pet's photo status.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIShouJiPetItemCtrl : UISubCtrlBase
{
    public RawImage raw;
    public UISetProperty setProperty;
    public Button btnFangru;
    public Image imgYiFangRu;
    public TextMeshProUGUI txtLevel;
    public TextMeshProUGUI txtPoint;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtHp;
    public TextMeshProUGUI txtAtc;
    public TextMeshProUGUI txtDef;
    public TextMeshProUGUI txtAig;
}
