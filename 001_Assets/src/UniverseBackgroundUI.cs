/*
 * Wrapper around the universe background. SetState activates the object and fires the animator
 * trigger "Main" or "None". Disable deactivates it, and SetBackgroundEnable toggles only the
 * sprite renderer. The Animator is fetched lazily on first use.
 */
using UnityEngine;

public class UniverseBackgroundUI : MonoBehaviourUI
{
    [SerializeField] private SpriteRenderer m_background;

    protected Animator m_animator;

    #region Getters

    public Animator Animator
    {
        get
        {
            if (m_animator == null)
                m_animator = GetComponent<Animator>();
            return m_animator;
        }
    }

    #endregion

    #region Actions

    public void SetState(bool visible)
    {
        gameObject.SetActive(true);
        Animator.SetTrigger(visible ? "Main" : "None");
    }

    public void Disable()
    {
        gameObject.SetActive(false);
    }

    public void SetBackgroundEnable(bool value)
    {
        m_background.enabled = value;
    }

    #endregion
}
