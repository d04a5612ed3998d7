/*
 * Holds the scene references that the pet-listing screen drives. These are two reusable grids for
 * bag and depot pets, the selected pet's preview and level, price buttons, depot paging, currency
 * toggles with their icons, price statistics and the listing button.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public class UIBourseAddedPetCtrl : UISubCtrlBase
{
    //页面
    public ReuseLayout bagLayout;
    public ReuseLayout reuseLayout;

    //选中宠物
    public CommonPetCtrl petCtrl;
    public TextMeshProUGUI level;


    //货币数目
    public TextMeshProUGUI currencyNum;
    public Button subtract;
    public Button add;
    public Button input;

    //前往翻页
    public Button btnLeft;
    public Button btnRight;
    //页面
    public TextMeshProUGUI txtDep;
    //寄售数目
    public TextMeshProUGUI sellNum;



    public GameObject vector;

    //寄售按钮
    public Button btnSell;

    //货币税率
    public List<ToggleBase> content;

    public TextMeshProUGUI txtLow;
    public TextMeshProUGUI txtAverage;

    public List<Image> pices;
    public Button btnYijia;

}
