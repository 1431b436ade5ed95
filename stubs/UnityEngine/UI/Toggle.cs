// Stand-in for Unity's Toggle and ToggleGroup: isOn fires onValueChanged when it changes; a tap flips it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }

        public ToggleEvent onValueChanged = new ToggleEvent();
        [SerializeField] bool m_IsOn;
        [SerializeField] ToggleGroup m_Group;

        public ToggleGroup group { get => m_Group; set { m_Group = value; if (value != null && m_IsOn && value.IsActive() && IsActive()) value.NotifyToggleOn(this); } }
        public bool isOn { get => m_IsOn; set => Set(value, true); }
        public void SetIsOnWithoutNotify(bool value) => Set(value, false);

        // In an active group, turning on turns the others off, and the last one on stays on unless switch-off is allowed.
        void Set(bool value, bool notify)
        {
            if (m_IsOn == value) return;
            m_IsOn = value;
            if (m_Group != null && m_Group.IsActive() && IsActive())
            {
                if (m_IsOn) m_Group.NotifyToggleOn(this, notify);
                else if (!m_Group.allowSwitchOff && !m_Group.AnyTogglesOn()) m_IsOn = true;
            }
            // When the group refuses to switch off the last toggle, this stub sends no callback,
            // while Unity still invokes onValueChanged with true.
            if (notify && m_IsOn == value) onValueChanged.Invoke(m_IsOn);
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (Accepts(eventData)) isOn = !isOn;
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        public bool allowSwitchOff;

        IEnumerable<Toggle> Toggles => FindObjectsOfType<Toggle>().Where(t => t.group == this && t.IsActive());
        public bool AnyTogglesOn() => Toggles.Any(t => t.isOn);

        /// <summary>
        /// Unity throws when the toggle is not registered in this group, but this stub accepts any
        /// toggle.
        /// </summary>
        public void NotifyToggleOn(Toggle toggle, bool sendCallback = true)
        {
            foreach (Toggle t in Toggles.ToArray())
                if (t != toggle && t.isOn) { if (sendCallback) t.isOn = false; else t.SetIsOnWithoutNotify(false); }
        }

        public void SetAllTogglesOff(bool sendCallback = true)
        {
            bool keep = allowSwitchOff;
            allowSwitchOff = true;
            foreach (Toggle t in Toggles.ToArray()) { if (sendCallback) t.isOn = false; else t.SetIsOnWithoutNotify(false); }
            allowSwitchOff = keep;
        }
    }
}
