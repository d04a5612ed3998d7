/*
 * Inspector references for one buff row: its icon item plus name, description, time texts.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
public class UIBuffInfoItemCtrl : UISubCtrlBase
{
    public UIBuffItemCtrl ItemCtrl;
    public TextMeshProUGUI _name;
    public TextMeshProUGUI info;
    public TextMeshProUGUI dataTime;
}
