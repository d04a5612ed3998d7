/*
 * A view holder derived from UICtrlBase with no logic of its own. It exposes serialized references
 * to buttons, texts, images, a reward layout and item objects for a screen class to drive.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

using System.Collections.Generic;


public class UIVIPCtrl : UICtrlBase
{
    public Button btnClose;
    public TextMeshProUGUI tips;

    public Image next1;
    public Image Fill;
    public TextMeshProUGUI progress;
    public Button sponsor;
    public Button active;

    public List<GameObject> Items;
    
    public ReuseLayout award;
    public Button get;
    public TextMeshProUGUI getText;

    public Button nextVIP;

    public Button UPVIP;
    public TextMeshProUGUI privilege;
    public GameObject noGet;


    public Image next2;
}
