/*
 * Holds the inspector references for the map transfer view: a close button, a ReuseLayout, per-map
 * toggles with labels, and sprite slots.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine.UI;

[System.Serializable]
public class MapToggle
{
    public Toggle toggle;
    public TextMeshProUGUI txtName;
}
public class UIMapTransferCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public List<MapToggle> toggleMaps;


    public UIImgHuanPi huanPi;


}
