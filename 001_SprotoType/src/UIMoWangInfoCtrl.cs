/*
 * Holds the info popup's bound widgets and the parameter carrying the config id that
 * UIMoWangInfoScreen looks up.
 */
using Data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;

public class UIMoWangInfoCtrl : UICtrlBase
{
    public Image icon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtInfo;
    public UIImgHuanPi huanPi;
}
public class UIMoWangInfoScreenParameter : ScreenParameter
{
    public int id;
    public UIMoWangInfoScreenParameter(int _id)
    {
        id = _id;
    }
}
