/*
 * Toggle that plays the click sound after normal handling; NewIsOn also invokes onValueChanged
 * explicitly, even when the value is unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ToggleBase : Toggle
{
    public override void OnPointerClick(PointerEventData eventData)
    {
        base.OnPointerClick(eventData);
        Sound.PlayButtonClick();
    }

    public bool NewIsOn
    {
        get { return base.isOn; }
        set 
        {
            base.isOn = value;
            base.onValueChanged?.Invoke(base.isOn);
        }
    }
}
