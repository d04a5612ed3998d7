/*
 * View references for one summonable pet; each imgAttrs slot takes the attrList sprite at the same
 * index.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattleSelectRideItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public List<Image> imgAttrs;
    public List<Sprite> attrList;
    public Button btn;
}
