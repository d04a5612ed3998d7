// Stand-in for UnityEngine.UI.Dropdown: a list of options and the chosen index (kept within the
// list), shown in captionText; a change fires onValueChanged. Headless the list never opens: the
// host picks by setting value.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Dropdown : Selectable
    {
        [Serializable]
        public class OptionData
        {
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
            public OptionData(Sprite image) { this.image = image; }
            public OptionData(string text, Sprite image) { this.text = text; this.image = image; }
            public string text;
            public Sprite image;
        }

        [Serializable]
        public class DropdownEvent : UnityEvent<int> { }

        [SerializeField] Text m_CaptionText;
        [SerializeField] int m_Value;
        [SerializeField] List<OptionData> m_Options = new List<OptionData>();
        [SerializeField] DropdownEvent m_OnValueChanged = new DropdownEvent();

        public Text captionText { get { return m_CaptionText; } set { m_CaptionText = value; } }
        public List<OptionData> options { get { return m_Options; } set { m_Options = value; RefreshShownValue(); } }
        public DropdownEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        public int value
        {
            get { return m_Value; }
            set
            {
                if (m_Options.Count == 0) return;
                int v = Mathf.Clamp(value, 0, m_Options.Count - 1);
                // Unity checks for no change before clamping, so there setting 9 on three options
                // at value 2 still fires onValueChanged(2); here it does not.
                if (m_Value == v) return;
                m_Value = v;
                RefreshShownValue();
                m_OnValueChanged.Invoke(m_Value);
            }
        }

        public void RefreshShownValue()
        {
            if (m_CaptionText != null)
                m_CaptionText.text = m_Value >= 0 && m_Value < m_Options.Count ? m_Options[m_Value].text ?? "" : "";
        }
    }
}
