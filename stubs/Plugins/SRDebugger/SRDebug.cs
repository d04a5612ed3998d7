// Stands in for SRDebugger, the in-game debug panel: SRDebug.Instance takes option containers, shows
// and hides the panel; the option attributes and the SROptionsPropertyChanged delegate that an options
// container uses. The trigger and the panel are drawn with OnGUI by the hidden object [SRDebugger],
// made with the first option container: the trigger is the button "SRDebugger"; the panel's options
// are the containers' own public methods without parameters, each a button (its name) that calls it,
// and "Close" hides the panel.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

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
        Panel panel;

        public bool IsDebugPanelVisible { get; private set; }

        public void AddOptionContainer(object container)
        {
            if (!optionContainers.Contains(container)) optionContainers.Add(container);
            if (panel != null) return;
            var go = new GameObject("[SRDebugger]");
            UnityEngine.Object.DontDestroyOnLoad(go);
            panel = go.AddComponent<Panel>();
            panel.service = this;
        }

        public void ShowDebugPanel() => IsDebugPanelVisible = true;

        public void HideDebugPanel() => IsDebugPanelVisible = false;

        sealed class Panel : MonoBehaviour
        {
            internal DebugService service;

            void OnGUI()
            {
                if (!service.IsDebugPanelVisible)
                {
                    if (GUILayout.Button("SRDebugger")) service.ShowDebugPanel();
                    return;
                }
                foreach (object container in service.optionContainers)
                    foreach (MethodInfo m in container.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                        .Where(m => !m.IsSpecialName && m.GetParameters().Length == 0))
                        if (GUILayout.Button(m.Name)) m.Invoke(container, null);
                if (GUILayout.Button("Close")) service.HideDebugPanel();
            }
        }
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
