/*
 * Holds the button, label and editor reference for one effect entry in a list.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpriteFxEffectItem : UISubCtrlBase
{
    public Button btn;
    public Text txt;
    public SpriteFxEditor fxEditor;
}
