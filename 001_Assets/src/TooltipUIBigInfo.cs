/// <summary>
/// Tooltip UI custom for the dungeon author.
/// </summary>
public class TooltipUIBigInfo : AnimatedMenu
{
    /// <summary>
    /// Text component that shows the label.
    /// </summary>
    [UnityEngine.SerializeField]
    protected UnityEngine.UI.Text m_text;

    /// <summary>
    /// Set text of the tooltip.
    /// </summary>
    /// <param name="label">Label.</param>
    public void setInfo(string label)
    {
        m_text.text = label;
    }
}
