/*
 * Holds the scene references for one live battle cell: two role images, two names, two guild names
 * and a watch button.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
public class UIFamilyVideoLiveItemCtrl : UISubCtrlBase
{
    public RawImage leftRaw;
    public RawImage rightRaw;

    public TextMeshProUGUI leftName;
    public TextMeshProUGUI rightName;
    public TextMeshProUGUI leftFamily;
    public TextMeshProUGUI rightFamily;

    public Button btn;
}
