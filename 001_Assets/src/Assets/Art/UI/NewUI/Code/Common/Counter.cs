/*
 * Shows an integer in a Text, capped at a maximum, and can hide its container for one chosen
 * value. Initialize sets the cap and the optional hidden value; SetValue stores the value and
 * refreshes the display. OnValidate reapplies the value when it is edited in the Inspector.
 */
namespace Assets.Art.UI.NewUI.Code.Common
{
    using UnityEngine;
    using UnityEngine.UI;

    public class Counter : MonoBehaviour
    {
        [SerializeField]
        private GameObject m_container;
        [SerializeField]
        private bool m_hideOnValue;
        [SerializeField]
        private Text m_text;
        [SerializeField]
        private int m_valueToHide;
        [SerializeField]
        private int m_maxValue;
        [SerializeField]
        private int m_value;

        private void OnValidate()
        {
            this.SetValue(this.m_value);
        }

        public void Initialize(int maxValue, int? valueToHide = null)
        {
            this.m_maxValue = maxValue;
            // Passing null for valueToHide turns the hiding off.
            this.m_hideOnValue = valueToHide.HasValue;
            this.m_valueToHide = valueToHide.GetValueOrDefault();
        }

        public void SetValue(int value)
        {
            this.m_value = value;
            bool visible = !this.m_hideOnValue || this.m_value != this.m_valueToHide;
            this.m_container.SetActive(visible);
            if (visible)
            {
                // Values above the cap show as the cap plus "+"; for example, with a cap of 99, a
                // value of 120 shows "99+". While the counter is hidden, the text is left
                // unchanged.
                this.m_text.text = this.m_value > this.m_maxValue ? this.m_maxValue + "+" : this.m_value.ToString();
            }
        }
    }
}
