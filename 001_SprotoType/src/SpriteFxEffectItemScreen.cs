/*
 * Wraps one SpriteFxEffectItem: it shows the file name of a path and, when clicked, passes the
 * full path to the editor's ShowAllSpriteFx.
 */
using UnityEngine;

public class SpriteFxEffectItemScreen : SubScreenBase
{
    private SpriteFxEffectItem m_Ctrl;
    private string path;
    /// <summary>
    /// The click listener is registered once, here. The path field stays null until SetContent
    /// runs.
    /// </summary>
    public SpriteFxEffectItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
        m_Ctrl = _ctrl as SpriteFxEffectItem;
        m_Ctrl.btn.onClick.AddListener(OnClickFxId);
    }

    public void SetContent(string _path)
    {
        path = _path;
        // For "a/b/12.json" the label becomes "12.json", while the click still passes the full
        // path.
        string name = System.IO.Path.GetFileName(path);
        m_Ctrl.txt.text = name;
    }
    

    void OnClickFxId()
    {
        m_Ctrl.fxEditor.ShowAllSpriteFx(path);
    }
}
