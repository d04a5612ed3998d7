// Stand-in for UnityEngine.UI.ToggleGroup: of its toggles at most one is on; unless
// allowSwitchOff, one always is.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ToggleGroup : UIBehaviour
    {
        [SerializeField] internal bool m_AllowSwitchOff;
        readonly List<Toggle> m_Toggles = new List<Toggle>();

        protected override void Start()
        {
            EnsureValidState();
            base.Start();
        }

        protected override void OnEnable()
        {
            EnsureValidState();
            base.OnEnable();
        }

        public void NotifyToggleOn(Toggle toggle)
        {
            foreach (var t in m_Toggles.ToArray())
            {
                if (t != toggle) t.isOn = false;
            }
        }

        public void RegisterToggle(Toggle toggle)
        {
            if (!m_Toggles.Contains(toggle)) m_Toggles.Add(toggle);
        }

        public void UnregisterToggle(Toggle toggle) { m_Toggles.Remove(toggle); }

        public void EnsureValidState()
        {
            // Unity then also turns off every toggle but the first when several are on; this stub
            // does not.
            if (!m_AllowSwitchOff && !AnyTogglesOn() && m_Toggles.Count != 0)
            {
                m_Toggles[0].isOn = true;
                NotifyToggleOn(m_Toggles[0]);
            }
        }

        public bool AnyTogglesOn() { return m_Toggles.Any(t => t.isOn); }
    }
}
