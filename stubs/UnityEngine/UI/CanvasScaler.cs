// Stand-in for UnityEngine.UI.CanvasScaler: keeps its scale settings. Headless: nothing is scaled.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Unity's CanvasScaler also has matchWidthOrHeight, scaleFactor and physical-size settings;
    /// this stub keeps only these four.
    /// </summary>
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }

        [SerializeField] ScaleMode m_UiScaleMode = ScaleMode.ConstantPixelSize;
        [SerializeField] ScreenMatchMode m_ScreenMatchMode = ScreenMatchMode.MatchWidthOrHeight;
        [SerializeField] Vector2 m_ReferenceResolution = new Vector2(800, 600);
        [SerializeField] float m_ReferencePixelsPerUnit = 100f;

        public ScaleMode uiScaleMode { get { return m_UiScaleMode; } set { m_UiScaleMode = value; } }
        public ScreenMatchMode screenMatchMode { get { return m_ScreenMatchMode; } set { m_ScreenMatchMode = value; } }
        public Vector2 referenceResolution { get { return m_ReferenceResolution; } set { m_ReferenceResolution = value; } }
        public float referencePixelsPerUnit { get { return m_ReferencePixelsPerUnit; } set { m_ReferencePixelsPerUnit = value; } }
    }
}
