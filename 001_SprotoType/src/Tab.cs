/*
 * Makes a TextMeshPro label follow a toggle: the label's colour, size and outline change with the
 * toggle's state. Awake finds the label's TMPConfig, subscribes to the toggle and applies the
 * current state once. Each change copies the active or unActive preset into TMPConfig, calls
 * ApplyUI and passes the value on through onValueChanged.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Style preset copied into the label's TMPConfig. It is serializable so the on and off styles can
/// be set in the Inspector.
/// </summary>
[Serializable]
public class TxtConfig
{
    public ETextColor textColor;
    public ETextSize textSize;
    public ETextOutLine textOutLine;
}
public class Tab : UIBehaviour
{
    public ToggleBase toggle;       // 勾选框
    public TextMeshProUGUI txtContent;  // 文本
    public TxtConfig active;   // 开启时文本属性
    public TxtConfig unActive; // 关掉时文本属性

    public bool isOn 
    { 
        get { return toggle.isOn; }
        set { toggle.NewIsOn = value; }
    }

    public bool interactable
    {
        get { return toggle.interactable; }
        set { toggle.interactable = value; }
    }

    public string text 
    {
        get { return txtContent.text; }
        set { txtContent.text = value; }
    }

    private TMPConfig textConfig;
    public Toggle.ToggleEvent onValueChanged;

    protected override void Awake()
    {
        // Must run before the first OnValueChanged call, because that call writes into textConfig.
        textConfig = txtContent.GetComponent<TMPConfig>(); //当前按钮（文本）属性配置
        toggle.onValueChanged.AddListener(OnValueChanged);
        // Applies the starting style without waiting for a change. This also raises onValueChanged
        // once during Awake.
        OnValueChanged(toggle.isOn);
    }

    private void OnValueChanged(bool on)
    {
        if(on)
        {
            textConfig.textColor = active.textColor;
            textConfig.textSize = active.textSize;
            textConfig.outLine = active.textOutLine;
        }
        else
        {
            textConfig.textColor = unActive.textColor;
            textConfig.textSize = unActive.textSize;
            textConfig.outLine = unActive.textOutLine;
        }

        textConfig.ApplyUI();

        onValueChanged?.Invoke(on);
    }
}
