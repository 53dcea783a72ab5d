/*
 * Shows a list of signed integers, one per line, on a sprite text renderer. For example, [2, -1]
 * becomes "+2\n-1" and 0 shows as "+0". An empty array clears the text.
 */
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.OMG.Games.Events;
using UnityEngine;
using UnityEngine.UI;

public class SummonBoostIcon : MonoBehaviour
{
    [SerializeField] protected UISpriteTextRenderer m_text = null;

    public void setValue(params int[] value)
    {
        string newValue = string.Empty;
        for(int i = 0; i < value.Length; i++)
        {
            if (i != 0)
            {
                newValue += "\n";
            }

            newValue += this.getString(value[i]);
        }

        m_text.text = newValue;
    }

    private string getString(int value)
    {
        return value >= 0 ? "+" + value.ToString() : value.ToString();
    }
}
