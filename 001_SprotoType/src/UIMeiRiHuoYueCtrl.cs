/*
 * Widget references that UIMeiRiHuoYueScreen fills: a progress text and bar, reward slots, a
 * reusable list and reskinnable images.
 */
using System.Collections.Generic;
using UnityEngine.UI;

public class UIMeiRiHuoYueCtrl : UICtrlBase
{
    public Button btnClose;

    public TMPro.TextMeshProUGUI nowActive;

    public Image fill;

    public List<UIMeiRiHuoYueItemCtrl> yueItemCtrls;

    public ReuseLayout reuse;

    public TMPro.TextMeshProUGUI txtAllActive;//总可获取活跃
    
    public UIImgHuanPi huanPi;
}
