/*
 * Serializable widget references for one row item: background, icon, name and level texts, two
 * line images, delete and click buttons, an icon button and a point marker with text.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


[Serializable]
public class UINewMailItemCtrl : UISubCtrlBase
{
    public GameObject bg;
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtLevel;
    public Image line;
    public Image notLine;
    public Button btnDel;
    public Button btn;
    public Button btnIcon;
    public Image imgPoint;
    public TextMeshProUGUI txtPoint;

}
