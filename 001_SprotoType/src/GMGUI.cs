/*
 * MonoBehaviour singleton whose OnGUI paints a full-screen box and draws UIDrawer's current UI on
 * it. Its close button destroys the instance.
 */
using UnityEngine;

public class GMGUI : SingletonMono<GMGUI>
{
    public override void Init()
    {
        base.Init();
    }
    public void OnGUI()
    {
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "");
        SingletonTemplate<UIDrawer>.Instance.DrawCurrentUI();
        if (GUILayout.Button("关闭"))
        {
            SingletonMono<GMGUI>.DestroyInstance();
        }
    }
}
