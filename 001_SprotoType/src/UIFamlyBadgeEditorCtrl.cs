/*
 * Holds the template cell, grid layout, cell parent and preview image.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIFamlyBadgeEditorCtrl : UISubCtrlBase
{
    public Button colorBtn;
    public GridLayoutGroup layoutGroup;
    public RectTransform root;
    public RawImage raw;
}
