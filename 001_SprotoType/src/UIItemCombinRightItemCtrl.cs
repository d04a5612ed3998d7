/*
 * Holds the Unity component references for one entry in the right-side list: a pet display, an
 * item display with its count, selection, lock and confirm images, a button, and text fields.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIItemCombinRightItemCtrl : UISubCtrlBase
{
    #region 展示pet
    public CommonPetCtrl petCtrl;
    #endregion

    #region Item
    public UICommonItemCtrl itemCtrl;
    public Image imgIcon;
    public TextMeshProUGUI txtNum;
    public Image imgAdd;

    public Image imgSelect;
    public Image imgBg;
    public Image imgLock;
    public Image imgOk;
    
    
    
    public Button btn; 
    
    #endregion

    #region Other
    public Image imgBg2;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtCut;
    
    
    public TextMeshProUGUI txtQiangHua;

    public NewTxtConfig red;
    public NewTxtConfig greed;
    
    #endregion
}
