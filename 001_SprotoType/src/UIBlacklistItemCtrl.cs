/*
 * Holds references for one blacklist row: head, name and remove button.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIBlacklistItemCtrl : UISubCtrlBase {
   public UICommonHeadCtrl    headCtrl;
   public TextMeshProUGUI     txtName;
   public Button              btnRemove;
}
