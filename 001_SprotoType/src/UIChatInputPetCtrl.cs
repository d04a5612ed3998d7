/*
 * One pet cell of the chat input panel: button, portrait, name and level texts, and one marker
 * image each for earth, fire, wind and water.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class UIChatInputPetCtrl : UISubCtrlBase
{
    public Button btn;
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtLev;
    public Image imgEarth;
    public Image imgFire;
    public Image imgWind;
    public Image imgWater;
}
