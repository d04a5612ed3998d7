/*
 * Holds the mute toggle, its image and two volume sliders.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;
public class UIModifierLeftSoundCtrl : UISubCtrlBase
{
	public Button btnSound;
	public Image imgSound;
	public Slider bg;
	public Slider sound;
}
