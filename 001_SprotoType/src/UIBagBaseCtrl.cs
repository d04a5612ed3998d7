/*
 * Inspector references for the role panel: name, level, portrait image, base-info block and
 * equipment slots.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;


//功能描述：人物属性
public class UIBagBaseCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtLev;
    public RawImage rawImage;
    public UIRoleBaseInfoCtrl roleBaseInfoCtrl;
    public List<UICommonEquip> commonEquips;
}
