using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Cette classe gère l'état d'un bloc texte qui sert à faire une jolie animation de text qui s'affiche/disparait au fur et à mesure.
/// </summary>
public class ScrollingText : MonoBehaviour
{
    public enum ScrollState
    {
        None,
        FadeIn,
        FadeOut
    };

    [SerializeField]
    private float m_characterSpeed = 0.1f; /// <summary> vitesse à laquel les lettre sont entrées/supprimées </summary>

    [SerializeField]
    private int m_characterCount; /// <summary> Nombre de charactères sur lequel on peut répartir les lettres (généralement égal au nombre de lettres dans le texte le plus long de todos points) </summary>

    [SerializeField]
    private Text m_textUI; /// <summary> Le composant UGUI Text </summary>

    private ScrollState m_state = ScrollState.None; /// <summary> état courant du composant </summary>

    private float m_currentTime = 0.1f; /// <summary> timer depuis la dernière mise à jour </summary>
    private string m_currentText; /// <summary> Le texte à affiché à la fin de l'état d'avancement </summary>
    private string m_padding; /// <summary> Le padding pour avoir un positionnement propre </summary>

    /// <summary>
    /// Unity Callback ...
    /// </summary>
    public void Start()
    {
        // m_characterCount spaces, so an incoming message starts fully off to the right of the
        // visible width.
        for (int i = 0; i < m_characterCount; ++i)
        {
            m_padding += " ";
        }
    }

    /// <summary>
    /// Unity Callback ...
    /// </summary>
    public void Update()
    {
        // Counts down so that one character moves every m_characterSpeed seconds, whatever the
        // frame rate.
        m_currentTime -= Time.deltaTime;

        if (m_currentTime > 0)
        {
            return;
        }

        switch (m_state)
        {
            case ScrollState.FadeOut:
                // Drops the leading character each step until the old text is gone.
                m_textUI.text = string.IsNullOrEmpty(m_textUI.text) ? string.Empty : m_textUI.text.Substring(1);

                if (string.IsNullOrEmpty(m_textUI.text))
                {
                    m_state = ScrollState.FadeIn;
                    // The padding is prepended so the new message slides in from the right.
                    m_textUI.text = m_padding + m_currentText;
                }

                m_currentTime = m_characterSpeed;

                break;

            case ScrollState.FadeIn:
                // Stops once the length is m_characterCount. With 10 characters and a 4-letter
                // message, 4 steps leave 6 spaces and then the message.
                if (m_textUI.text.Length > m_characterCount)
                {
                    m_textUI.text = m_textUI.text.Substring(1);
                }
                else
                {
                    m_state = ScrollState.None;
                }

                m_currentTime = m_characterSpeed;

                break;
        }
    }

    /// <summary>
    /// Set le message suivant à afficher (et déclenche l'animation)
    /// </summary>
    /// <param name="message"></param>
    public void SetNextMessage(string message)
    {
        // The same text is already shown, so the animation is not restarted.
        if (message == m_textUI.text)
        {
            return;
        }

        m_currentText = message;
        m_state = ScrollState.FadeOut;
    }

    /// <summary>
    /// Défini la transparence du texte à cette instant précis
    /// </summary>
    /// <param name="alpha"></param>
    public void SetAlpha(float alpha)
    {
        // A zero duration applies the alpha immediately.
        m_textUI.CrossFadeAlpha(alpha, 0, true);
    }
}
