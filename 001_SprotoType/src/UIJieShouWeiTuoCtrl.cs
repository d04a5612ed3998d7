/*
 * Holds widget references: btnClose and btnJS buttons, a row template placed under trans, the
 * txtBC, txtBZJ and txtSJ texts, and huanPi.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
public class UIJieShouWeiTuoCtrl : UICtrlBase
{
    public Button btnClose;
    public Transform trans;
    public UIJieShouWeiTuoItemCtrl tuoItemCtrl;
    public TextMeshProUGUI txtBC;
    public TextMeshProUGUI txtBZJ;
    public TextMeshProUGUI txtSJ;
    public Button btnJS;
    public UIImgHuanPi huanPi;
}
