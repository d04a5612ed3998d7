/*
 * Holds the Unity references of one stall slot: item and empty placeholder objects, pet and item
 * icons, level text, price, time text and buttons.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIBourseStallItemCtrl : UISubCtrlBase
{
    public GameObject item;
    public GameObject add;

    public CommonPetCtrl CommonPetCtrl;
    public UICommonItemCtrl CommonItemCtrl;
    public TextMeshProUGUI txtQianghua;

    public UISetCurrecy currecy;
    public TextMeshProUGUI timeData;        //上架时间
    public Button unShelve;                 //下架按钮
    public Button btnGet;                   //领取按钮
    public Button btn;
}
