/*
 * Mirrors the background toggle onto the foreground and forwards its changes. Setting isOn writes
 * the background toggle, so a changed value also drives the foreground.
 */
using UnityEngine;
using UnityEngine.UI;

public class FuncToggle : MonoBehaviour
{
    public Toggle fg;
    public Toggle bg;

    public EBattleCmdType cmdType;
    public EFriendType friendType;
    public bool isOn { get => bg.isOn; set => bg.isOn = value; }
    public Toggle.ToggleEvent onValueChanged;


    private void Awake()
    {
        bg.onValueChanged.AddListener((v) =>
        {
            fg.isOn = v;
            onValueChanged?.Invoke(v);
        });
    }

}
