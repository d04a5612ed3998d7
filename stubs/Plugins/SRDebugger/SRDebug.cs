// Stands in for SRDebugger, the in-game debug panel: SRDebug.Instance takes option containers (whose
// properties and methods the panel would list) and hides the panel; the option attributes and the
// SROptionsPropertyChanged delegate that an options container uses. No panel is drawn here.
using System;
using System.Collections.Generic;

public delegate void SROptionsPropertyChanged(object sender, string propertyName);

public static class SRDebug
{
    public static readonly SRDebugger.DebugService Instance = new SRDebugger.DebugService();
}

namespace SRDebugger
{
    public class DebugService
    {
        readonly List<object> optionContainers = new List<object>();

        public bool IsDebugPanelVisible { get; private set; }

        public void AddOptionContainer(object container) => optionContainers.Add(container);

        public void HideDebugPanel() => IsDebugPanelVisible = false;
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class IncrementAttribute : Attribute
    {
        public readonly double Increment;
        public IncrementAttribute(double increment) => Increment = increment;
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class NumberRangeAttribute : Attribute
    {
        public readonly double Min, Max;
        public NumberRangeAttribute(double min, double max) { Min = min; Max = max; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
    public class SortAttribute : Attribute
    {
        public readonly int SortPriority;
        public SortAttribute(int priority) => SortPriority = priority;
    }
}
