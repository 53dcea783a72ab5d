/*
 * Fires highlight and unhighlight animator triggers by name, holding a request made before the
 * animator is initialised until Update finds it ready.
 */
using UnityEngine;

public class Highlightable:MonoBehaviour
{
    public Animator m_animator;

    public string HighlightKey;
    public string UnhighlightKey;

    /// <summary>
    /// Pending request: -1 none, 1 highlight, 0 unhighlight; only the latest request before
    /// initialisation is kept.
    /// </summary>
    private int m_state = -1;
    public void Highlight()
    {
        if (!m_animator.isInitialized)
        {
            m_state = 1;
        }
        else
        {
            DoHighlight();
        }
    }

    public void Unhighlight()
    {
        if (!m_animator.isInitialized)
        {
            m_state = 0;
        }
        else
        {
            DoUnhighlight();
        }
    }

    void DoHighlight()
    {
        m_animator.SetTrigger(HighlightKey);
    }

    void DoUnhighlight()
    {
        m_animator.SetTrigger(UnhighlightKey);
    }

    void Update()
    {
        if (!m_animator.isInitialized)
        {
            return;
        }

        if (m_state == -1)
        {
            return;
        }

        switch (m_state)
        {
            case 1:
                DoHighlight();
                break;
            case 0:
                DoUnhighlight();
                break;
        }
        // Cleared after firing so the deferred trigger is set only once.
        m_state = -1;

    }
}
