// Stand-in for TMPro.TMP_InputField: keeps its text (cut to the character limit) and shows it in
// its text component; a change fires onValueChanged. Headless there is no keyboard: the host calls
// TypeText, which selects the field, types the string character by character (of a field whose
// content type is IntegerNumber only digits, and a minus sign first) and ends the edit (onEndEdit,
// then onSubmit).
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_InputField : Selectable
    {
        [Serializable]
        public class SubmitEvent : UnityEvent<string> { }
        [Serializable]
        public class OnChangeEvent : UnityEvent<string> { }
        public enum ContentType { Standard, IntegerNumber }

        [SerializeField] protected TMP_Text m_TextComponent;
        [SerializeField] protected Graphic m_Placeholder;
        [SerializeField] protected int m_CharacterLimit;
        [SerializeField] protected string m_Text = string.Empty;
        [SerializeField] protected ContentType m_ContentType;
        [SerializeField] OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        [SerializeField] SubmitEvent m_OnEndEdit = new SubmitEvent();
        [SerializeField] SubmitEvent m_OnSubmit = new SubmitEvent();

        public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }
        public SubmitEvent onSubmit { get { return m_OnSubmit; } set { m_OnSubmit = value; } }
        public ContentType contentType { get { return m_ContentType; } set { m_ContentType = value; } }

        public string text
        {
            get { return m_Text; }
            set
            {
                value = value ?? string.Empty;
                if (m_CharacterLimit > 0 && value.Length > m_CharacterLimit) value = value.Substring(0, m_CharacterLimit);
                bool changed = m_Text != value;
                m_Text = value;
                if (m_TextComponent != null) m_TextComponent.text = value;
                if (m_Placeholder != null) m_Placeholder.enabled = value.Length == 0;
                if (changed) m_OnValueChanged.Invoke(m_Text);
            }
        }

        // The host's keyboard: replaces the text by typing, then ends the edit and submits.
        public void TypeText(string typed)
        {
            if (!IsActive() || !IsInteractable()) return;
            Select();
            text = string.Empty;
            foreach (char c in typed ?? "")
                if (m_ContentType != ContentType.IntegerNumber || c >= '0' && c <= '9' || c == '-' && m_Text.Length == 0) text = m_Text + c;
            m_OnEndEdit.Invoke(m_Text);
            m_OnSubmit.Invoke(m_Text);
        }
    }
}
