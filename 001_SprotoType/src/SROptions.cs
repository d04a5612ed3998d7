using UnityEngine;
using System;
using SRDebugger;
using System.ComponentModel;


// Options container shown by SRDebugger.
public class SROptions  : INotifyPropertyChanged
{
    // Singleton reference
    public static SROptions Current
    {
        get { return _current; }
    }

    private static readonly SROptions _current = new SROptions();

    // Registers the options container with SRDebugger on startup
    // This keeps a reference to the options object forever
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
    public static void OnStartup()
    {
        SRDebug.Instance.AddOptionContainer(Current);
    }

    // OnPropertyChanged has to be called manually, or the values will not refresh
    public event SROptionsPropertyChanged PropertyChanged;

    /// <summary>
    /// Raises the SRDebugger delegate and the interface event, each only when it has subscribers.
    /// </summary>
    public void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, propertyName);
        }

        if (InterfacePropertyChangedEventHandler != null)
        {
            InterfacePropertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    // Supports both the delegate and the interface event
    private event PropertyChangedEventHandler InterfacePropertyChangedEventHandler;
    /// <summary>
    /// Explicit implementation lets the interface event live beside the public PropertyChanged of
    /// the SRDebugger delegate type, which has the same name.
    /// </summary>
    event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
    {
        add { InterfacePropertyChangedEventHandler += value; }
        remove { InterfacePropertyChangedEventHandler -= value; }
    }
    /// <summary>
    /// Methods in an options container show as buttons in the SRDebugger options tab, here grouped
    /// under GM.
    /// </summary>
    [Category("GM")]
    public void GMOpen()
    {
        // 关闭原有GM面板
        SRDebug.Instance.HideDebugPanel();
        SingletonMono<GMGUI>.CreateInstance();
    }

    #region Custom Attributes
    // Custom attributes, so the SRDebugger attributes don't have to be used directly

    /// <summary>
    /// Define a name for the property/method for display
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class DisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
    {
        /// <summary>
        /// Each wrapper passes its arguments straight to the base attribute, so applying it has the
        /// same effect as the base.
        /// </summary>
        public DisplayNameAttribute(string displayName) : base(displayName)
        {

        }
    }

    /// <summary>
    /// Increment attribute, defines the step between values when incrementing
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class IncrementAttribute : SRDebugger.IncrementAttribute
    {
        public IncrementAttribute(double increment) : base(increment)
        {

        }
    }

    /// <summary>
    /// NumberRange attribute, defines the min and max values
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class NumberRangeAttribute : SRDebugger.NumberRangeAttribute
    {
        /// <summary>
        /// Bounds for numeric properties in the options tab, e.g. NumberRange(0, 100) keeps the
        /// value within 0 to 100.
        /// </summary>
        public NumberRangeAttribute(double min, double max) : base(min, max)
        {

        }
    }

    /// <summary>
    /// Sort attribute, defines the priority which items are displayed
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class SortAttribute : SRDebugger.SortAttribute
    {
        public SortAttribute(int priority) : base(priority)
        {

        }
    }
    #endregion
}
