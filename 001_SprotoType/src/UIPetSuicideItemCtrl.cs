/*
 * Holds the pet view and image list that one pet row binds to.
 */
using System.Collections.Generic;
using UnityEngine.UI;

public class UIPetSuicideItemCtrl : UISubCtrlBase
{
    public CommonPetCtrl petCtrl;
    public List<Image> images;
}
