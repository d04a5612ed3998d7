using System;
using TMPro;
using UnityEngine;

/// <summary>
/// Stores a text style as enum choices plus a language id. Apply turns the enum values into colors.
/// The component subscribes to language-change events in Awake and unsubscribes in OnDestroy, so
/// destroyed objects stay off the event list. Start runs Apply once after setup.
/// </summary>
public class SymbolTextConfig : MonoBehaviour
{
    public ETextColor textColor = ETextColor.C1;

    public ETextSize textSize = ETextSize.S1;

    public ETextOutLine outLine = ETextOutLine.O1;

    public bool isAdapterFont = false;

    public long languageId;

    public void Awake()
    {
        EventManager.OnChangeLanguage.AddEventListener(OnChangeLanguage);
    }

    public void Start()
    {
        Apply();
    }

    private void OnDestroy()
    {
        EventManager.OnChangeLanguage.RemoveListener(OnChangeLanguage);
    }

    public void SetConfig(TxtConfig cfg)
    {
        textColor = cfg.textColor;
        textSize = cfg.textSize;
        outLine = cfg.textOutLine;
    }

    public void SetConfig(ETextColor _textColor, ETextSize _textSize, ETextOutLine _outLine)
    {
        textColor = _textColor;
        textSize = _textSize;
        outLine = _outLine;
    }

    [ContextMenu("Apply")]
    public void Apply()
    {
        var colorX1 = new Color();
        // The enum's integer value is written as lowercase hex without zero padding and parsed as
        // an HTML color; e.g. 0xFFFFFF gives "#ffffff".
        ColorUtility.TryParseHtmlString("#" + Convert.ToString((int) textColor, 16), out colorX1);

        // O0 and Shadow skip the outline color entirely; O12 and O13 map to fixed colors, and any
        // other value parses its own integer as hex.
        if (outLine != ETextOutLine.O0 && outLine != ETextOutLine.Shadow)
        {
            var colorOutline = new Color();
            if (outLine == ETextOutLine.O12)
            {
                colorOutline = Color.black;
            }
            else if (outLine == ETextOutLine.O13)
            {
                colorOutline = Color.white;
            }
            else
            {
                ColorUtility.TryParseHtmlString("#" + Convert.ToString((int) outLine, 16), out colorOutline);
            }

        }
    }

    private void OnChangeLanguage()
    {
    }
}
