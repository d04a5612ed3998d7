// Stand-in for UnityEngine.UI.Slider: a value kept within [minValue, maxValue] (whole numbers if
// set); a change fires onValueChanged.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>
    /// Unity's Slider also has minValue, wholeNumbers and normalizedValue properties; here the
    /// first two are serialized fields only.
    /// </summary>
    public class Slider : Selectable
    {
        [Serializable]
        public class SliderEvent : UnityEvent<float> { }

        [SerializeField] float m_MinValue;
        [SerializeField] float m_MaxValue = 1f;
        [SerializeField] bool m_WholeNumbers;
        [SerializeField] protected float m_Value;
        [SerializeField] SliderEvent m_OnValueChanged = new SliderEvent();

        public SliderEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; Set(m_Value); } }
        public virtual float value { get { return m_WholeNumbers ? (float)Math.Round(m_Value) : m_Value; } set { Set(value); } }

        void Set(float input)
        {
            float v = Mathf.Clamp(input, m_MinValue, m_MaxValue);
            if (m_WholeNumbers) v = (float)Math.Round(v);
            if (m_Value == v) return;
            m_Value = v;
            m_OnValueChanged.Invoke(v);
        }
    }
}
