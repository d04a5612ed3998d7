/*
 * Holds the references for one depot cell: icon, name and level texts, button, selection marker
 * and pet widget.
 */
using TMPro;

using UnityEngine;

using UnityEngine.UI;



public class UIPetNewRespotiItemCtrl : UISubCtrlBase {

  public Image icon;

  public TextMeshProUGUI _name;

  public Button btn;

  public TextMeshProUGUI level;

  public GameObject select;

  public CommonPetCtrl petCtrl;
}
