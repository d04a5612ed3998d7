/*
 * Holds the three volume sliders and the mute-all toggle that UISettingSoundScreen loads and
 * saves.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISettingSoundCtrl : UISubCtrlBase
{
    public Slider sliderMusic;
    public Slider sliderSound;
    public Slider sliderVoice;

    [Header("关闭声音")]
    public ToggleEx togSound;

}
