/*
 * A component that names a button type and a config asset; Start runs Apply, which can also be
 * invoked from the inspector context menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonStyle : MonoBehaviour
{
    public EButtonType buttonType;
    public ButtonConfig buttonConfig;

    private Button btn;
    private TMPConfig txt;
    private Image img;
    // Use this for initialization
    void Start()
    {
        Apply();
    }

    [ContextMenu("Apply")]
    public void Apply()
    {
    }

}
