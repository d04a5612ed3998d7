/*
 * Wraps a Unity Toggle as a tab. Each state change swaps the active and inactive images, restyles
 * the text and passes the state on through the tab's own onValueChanged event.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UIItemCombinTab
/// </summary>
public class UIItemCombinTab : MonoBehaviour
{
    public Toggle toggle;
    public Image imgActive;
    public Image imgUnActive;
    public TextMeshProUGUI txt;
    public NewTxtConfig active;
    public NewTxtConfig unActive;
    public Toggle.ToggleEvent onValueChanged;

    public bool isOn
    {
        get => toggle.isOn;
        set {
            toggle.isOn = value;
            // OnValueChanged is called directly because Toggle raises its event only on a real
            // change. This way, setting the same value still refreshes the visuals and passes the
            // state on.
            OnValueChanged(toggle.isOn);
        }
    }

    private void Awake()
    {
        toggle.onValueChanged.AddListener(OnValueChanged);
        OnValueChanged(toggle.isOn);
    }

    private void OnValueChanged(bool selected)
    {
        imgActive.SetActiveEx(selected);
        imgUnActive.SetActiveEx(!selected);

        if (selected)
            txt.GetComponent<TMPConfig>().SetConfig(active.textColor, active.textSize, active.material);
        else
            txt.GetComponent<TMPConfig>().SetConfig(unActive.textColor, unActive.textSize, unActive.material);

        onValueChanged?.Invoke(selected);
    }
}
