/*
 * Holds the Inspector-assigned widgets for the pet detail sub-panel: grouped text-field lists, one
 * single text field and a list of images.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIPetNewBoxInfoXQCtrl : UISubCtrlBase
{
    public List<TMPro.TextMeshProUGUI> txtCS;
    public List<TMPro.TextMeshProUGUI> txtDQ;
    public List<TMPro.TextMeshProUGUI> txtYC;
    public List<TMPro.TextMeshProUGUI> txtCZ;
    public TMPro.TextMeshProUGUI txtPF;
    public List<TMPro.TextMeshProUGUI> txts;
    public List<Image> imgHide;


}
