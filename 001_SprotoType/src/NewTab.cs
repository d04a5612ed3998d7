/*
 * Swaps between two TextMeshPro labels as a wrapped ToggleBase changes: txtContent shows while on
 * and UntxtContent while off, and each change is forwarded to the onValueChanged event.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[System.Serializable]
public class NewTxtConfig
{
    //使用字体颜色
    public Color textColor;
    //正选字体大小
    public int textSize;
    //字体材质球
    public Material material;
}
 
//为了使被选择的tab和未被选中的显示不同的文字
public class NewTab : UIBehaviour
{
    public ToggleBase toggle;
    public TextMeshProUGUI txtContent;
    public TextMeshProUGUI UntxtContent;
 
     
    public Toggle.ToggleEvent onValueChanged;
    public bool isOn
    {
        get
        {
            return toggle.isOn;
        }
        set
        {
            // Calls OnValueChanged directly after writing NewIsOn, so the labels and the forwarded
            // event follow a value set through this property.
            toggle.NewIsOn = value;
            OnValueChanged(value);
        }
    }
 
    public bool interactable
    {
        get
        {
            return toggle.interactable;
        }
        set
        {
            toggle.interactable = value;
        }
    }
     
    protected override
    void Awake()
    {
        toggle.onValueChanged.AddListener(OnValueChanged);
        // Applies the toggle's starting state once, so the right label shows before any change
        // arrives.
        OnValueChanged(toggle.isOn);
    }
 
     
    void OnValueChanged(bool on)
    {
        if (on)
        {
            GameObjectEx.SetActiveEx(txtContent,true);
            GameObjectEx.SetActiveEx(UntxtContent,false);
        }
        else
        {
            GameObjectEx.SetActiveEx(txtContent,false);
            GameObjectEx.SetActiveEx(UntxtContent,true);
        }
 
        // The event is raised only when it has been assigned, because onValueChanged may be null.
        onValueChanged?.Invoke(on);
    }
}
