/*
 * Holds the references the pet depot screen uses: two tabs, a recycled list, page arrows, a page
 * label and an expansion button.
 */
using TMPro;

using UnityEngine;

using UnityEngine.UI;



public class UIPetNewRespotiCtrl : UISubCtrlBase {

  public Tab tabPrivate;

  public Tab tabPublic;

  public ReuseLayout reuseLayout;

  public Button btnLeft;

  public Button btnRight;

  public TextMeshProUGUI txtNum;

  public Button btnExpansion;
}
