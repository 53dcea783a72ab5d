/*
 * Holds the pieces of a dialog screen: a blocking button, a focus background, allied, opponent and
 * comment god dialog boxes and a comment illustration. It exposes them through read-only
 * properties so other code can drive them. Every time the component is enabled it hides all six,
 * so a dialog always starts blank, and callers must activate the pieces they need.
 */
using UnityEngine;
using UnityEngine.UI;

public class DialogUI : MonoBehaviourUI
{
    [SerializeField]
    [Header("Dialog")]
    protected Button m_blocker;

    [SerializeField]
    protected AnimatedMenu m_focusGodBackground;

    [SerializeField]
    protected GodDialogUI m_alliedDialog;

    [SerializeField]
    protected GodDialogUI m_opponentDialog;

    [SerializeField]
    [Header("Dialog")]
    private Image m_commentGodIllu;

    [SerializeField]
    private GodDialogUI m_commentDialog;

    [Header("Animation Timing")]
    [SerializeField]
    protected float m_timeWaitAfterFadeIn = 1f;

    [SerializeField]
    protected float m_timeWaitBetweenSentences = 0.5f;

    [SerializeField]
    protected float m_timeWaitBeforeFadeOut = 1f;

    public Button Blocker
    {
        get { return m_blocker; }
    }

    public GodDialogUI AlliedDialog
    {
        get { return m_alliedDialog; }
    }

    public GodDialogUI OpponentDialog
    {
        get { return m_opponentDialog; }
    }

    public AnimatedMenu FocusGodBackground
    {
        get { return m_focusGodBackground; }
    }

    public Image CommentGodIllu
    {
        get { return m_commentGodIllu; }
    }

    public GodDialogUI CommentGodDialog
    {
        get { return m_commentDialog; }
    }

    /// <summary>
    /// Runs on every enable, not only the first, so reopening the screen also resets what is
    /// visible.
    /// </summary>
    private void OnEnable()
    {
        m_focusGodBackground.gameObject.SetActive(false);
        m_alliedDialog.gameObject.SetActive(false);
        m_opponentDialog.gameObject.SetActive(false);
        m_blocker.gameObject.SetActive(false);
        m_commentGodIllu.gameObject.SetActive(false);
        m_commentDialog.gameObject.SetActive(false);
    }
}
