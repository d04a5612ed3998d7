/*
 * Min and max text lists handed to UIPetNewMapSWInfoItemScreen through itemCtrl.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class UIPetNewMapSWInfoItemCtrl : UISubCtrlBase
{
    public List<TextMeshProUGUI> txtMins;
    public List<TextMeshProUGUI> txtMaxs;

}
