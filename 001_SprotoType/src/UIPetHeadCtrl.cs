/*
 * Holds the references of one pet head cell: icon, level text, click button and status markers.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIPetHeadCtrl : UISubCtrlBase
{
    public Image icon;
    public Button btn;
    public TextMeshProUGUI leavel;
    public GameObject select;
    public GameObject played;
    public GameObject riding;
    public GameObject await;
    public GameObject noPet;
}
