/*
 * Holds the daily commission panel's references: the start, running and finished views, progress
 * and reward texts, two reward items, the task cell list, an image template with its parent, and
 * three action buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIDayEntrustCtrl : UISubCtrlBase {
    public GameObject Start;
    public GameObject Run;
    public TextMeshProUGUI txtProgress;
    public UICommonItemCtrl award;
    public UICommonItemCtrl CommonItem;
    public Button btnAccept;
    public TextMeshProUGUI txtEnd;
    public TextMeshProUGUI txtJianli;
    public ReuseLayout Content;
    public Image img;
    public Transform trans;
    public Button btnJoin;
    public Button btnExit;
    public GameObject haveTask;
    public GameObject endTask;
}
