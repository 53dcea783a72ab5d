/*
 * Lets each screen set how the shared game menu looks when that screen appears: None hides it,
 * Full and Alpha both show it, and the serialized interactable flag locks or unlocks its toggle
 * button. The settings are applied when the screen's AnimatedMenu opens, or on enable when the
 * screen has none. A menu left active is always closed.
 */
using UnityEngine;

public class GameMenuVisibility : MonoBehaviour
{
    public enum Visibility
    {
        None,
        Full,
        Alpha
    }

    [SerializeField]
    protected Visibility m_visibility;

    protected AnimatedMenu m_animatedMenu;

    [SerializeField]
    protected bool m_interactable = true;

    protected bool HasAnimatedMenu
    {
        get { return AnimatedMenu != null; }
    }
    /// <summary>
    /// Fetched lazily and cached on first access; HasAnimatedMenu goes through the same lookup.
    /// </summary>
    protected AnimatedMenu AnimatedMenu
    {
        get
        {
            if (m_animatedMenu == null)
            {
                m_animatedMenu = GetComponent<AnimatedMenu>();
            }
            return m_animatedMenu;
        }
    }

    private void OnEnable()
    {
        if (!HasAnimatedMenu)
        {
            UpdateState();
        }
    }

    private void Awake()
    {
        if (HasAnimatedMenu)
        {
            AnimatedMenu.OnOpen += delegate()
            {
                UpdateState();
            };
        }
    }


    private void UpdateState()
    {
        GameMenuUI menuUi = UICreator.Instance.GameMenu;
        switch (m_visibility)
        {
            case Visibility.None:
                menuUi.gameObject.SetActive(false);
                break;
            case Visibility.Full:
                menuUi.gameObject.SetActive(true);
                break;
            case Visibility.Alpha:
                menuUi.gameObject.SetActive(true);
                break;
        }

        menuUi.interactable = m_interactable;

        // Only a menu that is active in the hierarchy is closed; a hidden one keeps its open flag.
        if (menuUi.gameObject.activeInHierarchy)
        {
            menuUi.IsOpen = false;
        }
    }
}
