// Stand-in for UnityEngine.UI.Scrollbar: value and handle size kept within [0, 1]; a value change
// fires onValueChanged.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>
    /// Unity's Scrollbar also has numberOfSteps, which rounds value to steps; this stub has none.
    /// </summary>
    public class Scrollbar : Selectable
    {
        [Serializable]
        public class ScrollEvent : UnityEvent<float> { }

        [SerializeField] float m_Value;
        [SerializeField] float m_Size = 0.2f;
        [SerializeField] ScrollEvent m_OnValueChanged = new ScrollEvent();

        public ScrollEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public float size { get { return m_Size; } set { m_Size = Mathf.Clamp01(value); } }

        public float value
        {
            get { return m_Value; }
            set
            {
                float v = Mathf.Clamp01(value);
                if (v == m_Value) return;
                m_Value = v;
                m_OnValueChanged.Invoke(v);
            }
        }
    }
}
