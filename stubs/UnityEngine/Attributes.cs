// Stands in for Unity's script attributes (UnityEngine.SerializeField, HideInInspector, Header,
// RequireComponent, ...). Editor-only ones carry nothing; SerializeField marks a field that Instantiate
// copies, RequireComponent is honoured by AddComponent, RuntimeInitializeOnLoadMethod by Player.
using System;

namespace UnityEngine
{
    public enum RuntimeInitializeLoadType { AfterSceneLoad, BeforeSceneLoad }

    public sealed class SerializeField : Attribute { }
    public sealed class HideInInspector : Attribute { }
    public class PropertyAttribute : Attribute { }
    /// <summary>
    /// The header text is dropped here, where Unity keeps it in the attribute's header field.
    /// </summary>
    public sealed class HeaderAttribute : PropertyAttribute { public HeaderAttribute(string header) { } }
    public sealed class SpaceAttribute : PropertyAttribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
    public sealed class TooltipAttribute : PropertyAttribute { public TooltipAttribute(string tooltip) { } }
    /// <summary>
    /// The bounds are dropped here, unlike Unity's RangeAttribute, whose min and max fields keep
    /// them.
    /// </summary>
    public sealed class RangeAttribute : PropertyAttribute { public RangeAttribute(float min, float max) { } }
    public sealed class ContextMenu : Attribute { public ContextMenu(string itemName) { } }
    public sealed class ExecuteInEditMode : Attribute { }
    public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    public sealed class CreateAssetMenuAttribute : Attribute { public string fileName { get; set; } public string menuName { get; set; } }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
        public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType loadType) { this.loadType = loadType; }
        public RuntimeInitializeLoadType loadType { get; }
    }
}
