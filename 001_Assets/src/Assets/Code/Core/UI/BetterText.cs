using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Core.UI
{
    [AddComponentMenu("UI/BetterText")]
    public class BetterText : Text
    {
        [SerializeField]
        private bool m_pixelPerfect = true;

        /// <summary>
        /// Reused buffer holding one glyph quad of four vertices.
        /// </summary>
        private readonly UIVertex[] m_TempVerts = new UIVertex[4];

        protected override void OnEnable()
        {
            base.OnEnable();
            if (m_pixelPerfect)
            {
                BetterTextManager.Register(this);
            }
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            if (m_pixelPerfect)
            {
                BetterTextManager.Unregister(this);
            }
        }

        private Vector2 PositionOnScreen()
        {
            if (canvas != null
                && canvas.renderMode != RenderMode.ScreenSpaceOverlay
                && canvas.worldCamera)
            {
                return canvas.worldCamera.WorldToScreenPoint(transform.position);
            }

            // In overlay mode the transform position is already in screen pixels.
            return transform.position;
        }

        private Vector2 PixelPerfectOffset(float unitPerPixel)
        {
            if (m_pixelPerfect || (canvas != null && canvas.pixelPerfect))
            {
                // shifting is only necessary if the text isn't on a "even" position on the screen
                // so we move it and get the difference. We do this with the position
                // of the BetterText regardless of its pivot, and use the same difference for all points.
                Vector2 position = PositionOnScreen();
                position.x = Mathf.Round(position.x) - position.x;
                position.y = Mathf.Round(position.y) - position.y;
                // The fractional pixel shift is converted into rect units. At 2 pixels per unit, a
                // 0.3 pixel shift becomes 0.15.
                return position * unitPerPixel;
            }

            return Vector2.zero;
        }

        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            if (font == null)
            {
                return;
            }

            // We don't care if we the font Texture changes while we are doing our Update.
            // The end result of cachedTextGenerator will be valid for this instance.
            // Otherwise we can get issues like Case 619238.
            m_DisableFontTextureRebuiltCallback = true;

            var rect = rectTransform.rect;

            // Rounds the size up so that text generation does not wrap early on a fractional
            // width.
            var size = rect.size.Ceil();

            // Get our settings (based on rect size), and calculate the text
            var settings = GetGenerationSettings(size);
            cachedTextGenerator.Populate(text, settings);

            Vector2 vector = GetTextAnchorPivot(alignment);

            Vector2 textOffset = Vector2.zero;
            textOffset.x = Mathf.Lerp(rect.xMin, rect.xMax, vector.x); ;
            textOffset.y = Mathf.Lerp(rect.yMin, rect.yMax, vector.y);

            float unitsPerPixel = 1 / pixelsPerUnit;

            Vector2 pixelOffset = PixelPerfectOffset(unitsPerPixel);

            var verts = cachedTextGenerator.verts;
            // With an empty string, count is -4 and neither loop runs.
            int count = verts.Count - 4; // we account for 4 more vertices corresponding to an empty character at the end of the text
            var vbo = m_TempVerts;

            toFill.Clear();
            if (pixelOffset != Vector2.zero)
            {
                // we need to apply the pixel offset when generating text
                for (int i = 0; i < count; i++)
                {
                    // Each glyph is four consecutive vertices. i & 3 indexes a slot in the quad,
                    // which is emitted when the fourth vertex arrives.
                    int tempVertsIndex = i & 3;

                    vbo[tempVertsIndex] = verts[i];
                    vbo[tempVertsIndex].position *= unitsPerPixel;
                    vbo[tempVertsIndex].position.x += pixelOffset.x; // this applies our offset
                    vbo[tempVertsIndex].position.y += pixelOffset.y;

                    if (tempVertsIndex == 3)
                    {
                        toFill.AddUIVertexQuad(vbo);
                    }
                }
            }
            else
            {
                // no pixel offset. Almost the same as above, but doesn't check or touch the position.
                for (int i = 0; i < count; i++)
                {
                    int tempVertsIndex = i & 3;
                    vbo[tempVertsIndex] = verts[i];

                    vbo[tempVertsIndex].position *= unitsPerPixel;
                    if (tempVertsIndex == 3)
                    {
                        toFill.AddUIVertexQuad(vbo);
                    }
                }
            }

            m_DisableFontTextureRebuiltCallback = false;
        }
    }
}
