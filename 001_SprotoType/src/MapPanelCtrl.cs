/*
 * Holds the map name and position labels, the transfer and mini-map toggle buttons, the zoom
 * buttons and the raw image for the mini-map.
 */
using Framework;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class MapPanelCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtMapName;
    public TextMeshProUGUI txtMapPos;
    public Button btnOpen;
    public Button btnSmallMap;
    public GameObject smallMap;
    public Button btnAdd;
    public Button btnSub;
    public RawImage raw;
}
