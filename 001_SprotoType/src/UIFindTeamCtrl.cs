/*
 * Holds the find-team view's two lists, the address selector button, the address label and the
 * address popup.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIFindTeamCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;
    public ReuseLayout adressReuseLayout;
    public Button btnSelect;
    public TextMeshProUGUI txtAdress;
    public GameObject adressGo;

}
