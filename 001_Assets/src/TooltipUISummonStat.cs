/// <summary>
/// Custom Tooltip display for Summon Stats.
/// </summary>
public class TooltipUISummonStat : AnimatedMenu
{
    /// <summary>
    /// Text component that shows the stats text.
    /// </summary>
    [UnityEngine.SerializeField]
    protected UnityEngine.UI.Text m_text;

    /// <summary>
    /// Set the text of the tooltip.
    /// </summary>
    /// <param name="text">Text.</param>
    public void setInfo(string text)
    {
        m_text.text = text;
    }
}
