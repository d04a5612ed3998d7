/*
 * Holds references to the badge screen's widgets: close, create, random, clear and save buttons,
 * colour toggles, palette layout, editor, currency and skin.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIFamlyBadgeCtrl : UICtrlBase
{
    public Button btnClose;
    public Button btnCreate;
    public Button btnRandom;
    public Button btnClear;
    public Toggle togSelectColor;
    public Toggle togClearColor;
    public ReuseLayout reuseLayout;
    public UIFamlyBadgeEditorCtrl editorCtrl;
    public UISetCurrecy txtCreate;
    public Button btnSave;
    public GameObject huobi;

    public UIImgHuanPi huanPi;
}
