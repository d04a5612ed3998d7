/*
 * Holds the single name label shown by each join-list row.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIMeleeJoinItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtName;
}
