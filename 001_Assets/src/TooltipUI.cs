/// <summary>
/// Display a Generic tooltip.
/// </summary>
public class TooltipUI : AnimatedMenu
{
    /// <summary>
    /// Text component that shows the tooltip message.
    /// </summary>
    [UnityEngine.SerializeField]
    protected UnityEngine.UI.Text m_text;

    [UnityEngine.SerializeField]
    protected float m_delay;

    private bool m_openRequest = false;
    private float m_openRequestTime;

    /// <summary>
    /// Set the text on the tooltip.
    /// </summary>
    /// <param name="text">Text.</param>
    public void setInfo(string text)
    {
        m_text.text = text;
    }

    /// <summary>
    /// Position the tooltip in the desired location.
    /// </summary>
    /// <param name="worldPosition">World position.</param>
    public void UpdatePosition(UnityEngine.Vector3 worldPosition)
    {
        worldPosition.z = this.transform.position.z;
        this.transform.position = worldPosition;
    }

    /// <summary>
    /// Opening only records a request; the real open runs in Update after m_delay seconds.
    /// </summary>
    public override void Open()
    {
        m_openRequest = true;
        m_openRequestTime = UnityEngine.Time.realtimeSinceStartup;
        // The object is activated now so Update runs and can finish the delayed open.
        this.gameObject.SetActive(true);
    }

    public override void Close()
    {
        base.Close();
        // Clears a pending request so a tooltip closed before its delay never opens.
        m_openRequest = false;
    }

    public void Update()
    {
        // Real time is used so the delay still elapses when the time scale is zero.
        if(m_openRequest && UnityEngine.Time.realtimeSinceStartup - m_openRequestTime >= m_delay)
        {
            base.Open();
            m_openRequest = false;
        }
    }
}
