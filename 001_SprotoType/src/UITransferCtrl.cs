/*
 * Holds the map ID, X and Y inputs and the button read by UITransferScreen.
 */
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using TMPro;
using UnityEngine;

public class UITransferCtrl : UICtrlBase
{
   public TMP_InputField inputFieldMap;
   public TMP_InputField inputFieldX;
   public TMP_InputField inputFieldY;
   public Button btn;
}
