// Stand-in for UnityEngine.UI.Toggle: an on/off switch; a click flips it, a change fires
// onValueChanged, and in a ToggleGroup turning one on turns the others off.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool> { }

        [SerializeField] bool m_IsOn;
        [SerializeField] ToggleGroup m_Group;
        [SerializeField] ToggleEvent m_OnValueChanged = new ToggleEvent();

        public ToggleEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        /// <summary>
        /// Unlike Unity's Toggle, this stub has no SetIsOnWithoutNotify, so every change fires
        /// onValueChanged, and no checkmark graphic is shown or hidden when the value flips.
        /// </summary>
        public bool isOn { get { return m_IsOn; } set { Set(value); } }

        public ToggleGroup group
        {
            get { return m_Group; }
            set { SetToggleGroup(value, true); }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            SetToggleGroup(m_Group, false);
        }

        protected override void OnDisable()
        {
            SetToggleGroup(null, false);
            base.OnDisable();
        }

        void SetToggleGroup(ToggleGroup newGroup, bool setMemberValue)
        {
            if (m_Group != null) m_Group.UnregisterToggle(this);
            if (setMemberValue) m_Group = newGroup;
            if (newGroup != null && IsActive())
            {
                newGroup.RegisterToggle(this);
                if (m_IsOn) newGroup.NotifyToggleOn(this);
            }
        }

        void Set(bool value)
        {
            if (m_IsOn == value) return;
            m_IsOn = value;
            if (m_Group != null && m_Group.isActiveAndEnabled && IsActive())
            {
                // In a group that may not be all off, the last toggle that is on stays on.
                if (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.m_AllowSwitchOff))
                {
                    m_IsOn = true;
                    m_Group.NotifyToggleOn(this);
                }
            }
            m_OnValueChanged.Invoke(m_IsOn);
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            if (!IsActive() || !IsInteractable()) return;
            isOn = !isOn;
        }
    }
}
