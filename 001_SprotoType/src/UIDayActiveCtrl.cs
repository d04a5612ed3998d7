/*
 * Holds the daily activity panel's references. UIDayActiveScreen fills them and matches each
 * per-tier list to the reward tier at the same index.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using TMPro;

public class UIDayActiveCtrl : UISubCtrlBase {
    public TextMeshProUGUI nowActive;
    public Image fill;
    public List<GameObject> imgs;
    public List<UICommonItemCtrl> CommonItems;
    public ReuseLayout reuse;
    public List<TextMeshProUGUI> nums;
    public List<GameObject> gets;
    public List<Button> btnInfos;
    public List<GameObject> dianjis;
	public TextMeshProUGUI txtAllActive;
}
