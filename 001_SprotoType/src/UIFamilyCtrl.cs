/*
 * Inspector-assigned widget references for a family panel: buttons, a reusable list with a page
 * label, detail text fields, selection-state objects, a raw image and a skin component.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyCtrl : UICtrlBase
{
    public Button btnClose;
    public Button butadd;
    public Button butcreate;
    public Button butright;
    public Button butleft;
    public ReuseLayout reuseLayout;
    public TextMeshProUGUI page;
	public TextMeshProUGUI id;
	public TextMeshProUGUI _name;
	public TextMeshProUGUI info;
	public GameObject noClick;
	public GameObject clickInfo;
	public RawImage raw;
	public Button manor;
	public Button btnZhuZhan;
    public UIImgHuanPi huanPi;
}
