/*
 * Binds one slider row to a float field of an effect component. Moving the slider writes the value
 * through SpriteFxInfo and sets Dirty, a static flag shared by all rows that nothing here clears.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpriteFxParamItem : MonoBehaviour
{
    public Text text;
    public Slider slider;
    private SpriteFxInfo spriteFxInfo;

    private string fieldName;
    public static bool Dirty = false;
    
    /// <summary>
    /// The listener is added here, so calling SetContent after Start makes the value assignment
    /// fire OnSliderChange and set Dirty.
    /// </summary>
    private void Start()
    {
        slider.onValueChanged.AddListener(OnSliderChange);
    }
    
    /// <summary>
    /// The slider clamps the loaded value to its current maxValue, so call SetSliderMax first: with
    /// the default max of 1, a stored 128 would show as 1.
    /// </summary>
    public void SetContent( string txt, string field, object fxObj)
    {
        text.text = txt;
        fieldName = field;
        spriteFxInfo = new SpriteFxInfo(fxObj);
        slider.value = spriteFxInfo.GetFieldValue(field);
    }

    public void SetSliderMax(float max)
    {
        slider.maxValue = max;
    }

    void OnSliderChange(float v)
    {
        spriteFxInfo.SetFieldInfo(fieldName, v);
        Dirty = true;
    }
}
