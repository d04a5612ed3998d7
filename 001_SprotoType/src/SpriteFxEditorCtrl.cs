/*
 * Declares only serialized fields: widget references for an effect editor's open, new, edit and
 * preview panels, grouped under Inspector headers, plus three small serializable holders for
 * widgets that work as pairs. There are no methods, so all behaviour lives in whatever code reads
 * these references. Any field left unassigned in the Inspector stays null.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = System.Object;

/// <summary>
/// Pairs an input field with the button that submits it. Because of [Serializable], Unity shows and
/// saves it inline in the Inspector.
/// </summary>
[Serializable]
public class BaseInput{
    public InputField inputField;
    public Button btn;
}
/// <summary>
/// Pairs a label with a slider, the same shape SpriteFxParamItem uses for one parameter row.
/// </summary>
[Serializable]
public class ParamValue{
    public Text text;
    public Slider slider;
}

/// <summary>
/// Pairs a dropdown with the button that adds its selected entry.
/// </summary>
[Serializable]
public class SelectFx{
    public Dropdown dropdown;
    public Button btnAdd;
}
public class SpriteFxEditorCtrl : MonoBehaviour
{
    [Header("打开界面")]
    public GameObject OpenUI;
    public BaseInput loadEffectId;
    public BaseInput newEffectId;
    public Button btnOpenPreview;
    
    [Header("新建界面")][Space]
    public GameObject NewUI;
    public SelectFx selectMenuRold;
    public SelectFx selectMenuRide;
    public SelectFx selectMenuMask;
    public Toggle selectSingle;
    public Toggle selectRidePet;
    public Toggle maskRoleSame;
    public Button btnYes;
    public Button btnNo;
    public Text newInfo;
    
    
    
    [Space]
    [Header("编辑界面")]
    public GameObject EditorUI;
    public BaseInput roleId;
    public BaseInput rideId;
    public Toggle selectRole;
    public Toggle selectRide;
    public Toggle selectMask;
    public Button btnDir;
    public Button btnAction;
    public Button btnMountSave;
    public Button btnStaging;
    public Button btnDelRole;
    public Button btnBackNew;
    public Dropdown dropdown;
    public Dropdown dropdownSelectBg;
    public Button btnAdd;
    public Button btnDel;
    public GameObject attrObj;
    public GameObject paramTmp;
    public Text console;
    public Transform rolePos;
    public Text txtInfo;
    public InputField inputTag;
    public Image imgBg;
    public List<Sprite> bgList;
    
    [Header("预览界面")]
    public GameObject previewUI;
    public ReuseLayout scrollRect;
    public GameObject effectItem;
    public Button btnSearch;
    public Button btnBack;
    public InputField inputSearch;
    public Transform roleOffsetPos;
    public Toggle searchRole;
    public Toggle searchRide;
    public Toggle searchTag;
    public Button btnNext;
    public Button btnPre;
    public Text fxRoleCount;
}
