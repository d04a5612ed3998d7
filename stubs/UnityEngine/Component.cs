// Stands in for Unity's UnityEngine.Component and Behaviour: a part of a GameObject, reaching its
// object, transform and sibling components; a Behaviour can be enabled and disabled.
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go?.transform;
        /// <summary>
        /// A component with no GameObject keeps a name of its own in this stub; in Unity every
        /// component belongs to a GameObject and takes its name.
        /// </summary>
        public override string name { get => go != null ? go.name : base.name; set { if (go != null) go.name = value; else base.name = value; } }
        public string tag { get => go.tag; set => go.tag = value; }
        public bool CompareTag(string t) => go.CompareTag(t);
        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(System.Type type) => go.GetComponent(type);
        public T[] GetComponents<T>() => go.GetComponents<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => go.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result) => go.GetComponentsInChildren(includeInactive, result);
        public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
    }

    public class Behaviour : Component
    {
        bool m_Enabled = true;
        public bool enabled
        {
            get => m_Enabled;
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (this is MonoBehaviour mb) Loop.EnabledChanged(mb);
            }
        }
        public bool isActiveAndEnabled => m_Enabled && go != null && go.activeInHierarchy;
    }
}
