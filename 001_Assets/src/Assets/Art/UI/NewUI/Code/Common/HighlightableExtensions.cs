/*
 * Extension methods that fire the highlight or unhighlight animation on an object's Highlightable
 * component, doing nothing when the object has none.
 */
using UnityEngine;

namespace Assets.Art.UI.NewUI.Code.Common
{
    public static class HighlightableExtensions
    {
        public static void Highlightable(this MonoBehaviour obj , bool highlight)
        {
            Highlightable(obj.gameObject,highlight);
        }
        public static void Highlightable(this GameObject obj, bool highlight)
        {
            var hl = obj.GetComponent<Highlightable>();
            // Unity's bool test on a component is false for null and for a destroyed component
            // alike.
            if (!hl)
            {
                return;
            }
            if (highlight)
            {
                hl.Highlight();
            }else
            {
                hl.Unhighlight();
            }
            
        }
    }
}
