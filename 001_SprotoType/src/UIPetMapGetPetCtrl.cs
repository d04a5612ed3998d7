/*
 * Holds the inspector-assigned references for a pet acquisition panel: two tabs with highlight
 * objects, state objects for capture and synthesis, texts, buy and exchange buttons, a ReuseLayout
 * list and a shared item control. It declares fields only.
 */
using Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIPetMapGetPetCtrl : UISubCtrlBase
{
    /// <summary>
    /// 我有的精灵
    /// </summary>
    public Button tab1;
    /// <summary>
    /// 图鉴
    /// </summary>
    public Button tab2;

    public GameObject tabImg;
    public GameObject tab2Img;

    public GameObject noPet;

    public GameObject arrest;

    public GameObject synthesis;

    public GameObject notArrest;

    public GameObject notsynthesis;

    public Image arrestIcon;

    public TextMeshProUGUI arrestText;
    public TextMeshProUGUI arrestText1;

    public Button btnArrest;

    public Button btnBuy;

    public ReuseLayout reuseLayout;

    public TextMeshProUGUI success;

    public UICommonItemCtrl commonItemCtrl;

    public Button btnExchange;
}
