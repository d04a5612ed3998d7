/*
 * Exposes one GameObject reference, waitAnima, to a UI sub-controller.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Video;

public class UIBattleStautsCtrl : UISubCtrlBase
{
    public GameObject waitAnima;
}
