using System;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Core.UI
{
    internal class TextUtils
    {
        /// <summary>
        ///  Get preferred size for text (width and height)
        /// </summary>
        /// <param name="text">Text type</param>
        /// <param name="blockSize">Size of block for text (inside the block for alignment)</param>
        public static Vector2 GetPreferredSizeForText(Text text, Vector2 blockSize)
        {
            // http://forum.unity3d.com/threads/top-down-text-componet-size-calculation.256248/
            TextGenerator textGenerator = text.cachedTextGeneratorForLayout;

            // Generator output is in pixels, so dividing by pixelsPerUnit converts it to rect
            // units.
            float scalingFactor = text.pixelsPerUnit;
            var settings = text.GetGenerationSettings(blockSize);
            float width = textGenerator.GetPreferredWidth(text.text, settings) / scalingFactor;
            float height = textGenerator.GetPreferredHeight(text.text, settings) / scalingFactor;
            var size = new Vector2(width, height);
            return size;
        }

        /// <summary>
        ///  Get the text height for the text's preferred width
        /// </summary>
        /// <param name="text">TextType</param>
        public static Vector2 GetPreferredSizeForText(Transform transform, Text text, float marginX = 0)
        {
            // A negative sizeDelta is the amount the rect is smaller than its parent. It is added
            // to the block size before measuring and subtracted again afterwards.
            Vector2 offset = -text.rectTransform.sizeDelta;

            Vector2 parentSize = transform.parent.GetComponent<RectTransform>().rect.size;
            parentSize.x -= marginX;

            var size = GetPreferredSizeForText(text, parentSize - offset);
            size += offset;

            // The width never exceeds the parent's width after the margin is taken off.
            size.x = Math.Min(size.x, parentSize.x); // Use maximum width of parent
            return size;
        }
    }
}
