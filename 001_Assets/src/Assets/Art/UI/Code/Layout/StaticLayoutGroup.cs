/*
 * A layout group that sizes itself to its children but never moves or resizes them. On each axis
 * it reports the largest minimum, preferred and flexible size found among rectChildren, and both
 * SetLayout methods do nothing.
 */
namespace Assets.Art.UI.Code.Layout
{
    using UnityEngine;
    using UnityEngine.UI;
    
    public class StaticLayoutGroup : LayoutGroup
    {
        public StaticLayoutGroup()
        {
        }

        private void CalculateLayoutInput(int axis)
        {
            var minSize = 0f;
            var preferredSize = 0f;
            var flexibleSize = 0f;
            for (int index = 0, count = this.rectChildren.Count; index < count; index++)
            {
                RectTransform child = this.rectChildren[index];
                // Each value is a running maximum from zero; for example, preferred widths of 100
                // and 140 give a preferred width of 140, and with no children every value stays 0.
                minSize = Mathf.Max(LayoutUtility.GetMinSize(child, axis), minSize);
                preferredSize = Mathf.Max(LayoutUtility.GetPreferredSize(child, axis), preferredSize);
                flexibleSize = Mathf.Max(LayoutUtility.GetFlexibleSize(child, axis), flexibleSize);
            }
            this.SetLayoutInputForAxis(minSize, preferredSize, flexibleSize, axis);
        }
        
        public override void CalculateLayoutInputHorizontal()
        {
            // The base horizontal pass collects rectChildren, which the vertical pass below then
            // reuses.
            base.CalculateLayoutInputHorizontal();
            this.CalculateLayoutInput(0);
            return;
        }
        
        public override void CalculateLayoutInputVertical()
        {
            this.CalculateLayoutInput(1);
            return;
        }

        public override void SetLayoutHorizontal()
        {
            return;
        }
        
        public override void SetLayoutVertical()
        {
            return;
        }
    }
}
