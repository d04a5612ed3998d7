/*
 * Inspector-assigned references (imgStar images, a point label and two transforms) with no logic
 * of their own.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
public class UIShouJiTijiaoLiWuCtrl : UISubCtrlBase
{
    public List<Image> imgStar;
    public TextMeshProUGUI txtPoint;
    public Transform itemCtrl;

    public Transform trans;
}
