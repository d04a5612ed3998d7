/*
 * Builds a two-state toggle from two buttons: the background shows while off and the checkmark
 * while on, so clicking whichever is visible flips the state. Setting IsOn or clicking updates
 * both buttons' visibility and raises onValueChanged with the new value.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
public class ToggleEx : UIBehaviour
{
    public Button background;
    public Button checkmark;
    bool isOn = false;
    bool interactable = true;
    public Toggle.ToggleEvent onValueChanged;

    public bool IsOn
    {
        get { return isOn; }
        set
        {
            isOn = value;
            background.SetActiveEx(!isOn);
            checkmark.SetActiveEx(isOn);
            // Raised on every assignment, even when the value does not change.
            onValueChanged?.Invoke(isOn);
        }
    }

    public bool Interactable 
    { 
		get { return interactable; } 
		set 
		{ 
			interactable = value;
			background.interactable = value;
			checkmark.interactable = value;
		}
	}

    protected override void Awake()
    {
        // Syncs visibility with the starting isOn of false before any click.
        OnUpdate();
        background.onClick.AddListener(() =>
        {
            // The background is only visible while off, so its click always turns the toggle on.
            // The checkmark handler below does the reverse.
            isOn = true;
            OnUpdate();
            onValueChanged?.Invoke(isOn);
        });

        checkmark.onClick.AddListener(() =>
        {
            isOn = false;
            OnUpdate();
            onValueChanged?.Invoke(isOn);
        });
    }

    private void OnUpdate()
    {
        background.SetActiveEx(!isOn);
        checkmark.SetActiveEx(isOn);
    }
}
