/*
 * Drives the shared universe background from a menu's open and close. If the object has an
 * AnimatedMenu, Awake hooks its four open and close events. Otherwise OnEnable and OnDisable run
 * each open or close pair back to back. On open, the universe is triggered visible or hidden per
 * m_showUniverse, and the background sprite can be turned off once opening completes. On close,
 * the sprite is turned back on at the start, and the whole universe object can be deactivated at
 * the end.
 */
using UnityEngine;

public class UniverseBackgroundVisibility : MonoBehaviour
{
    [SerializeField] private bool m_showUniverse = true;
    [SerializeField] private bool m_disableBackgroundOnOpen = false;
    [SerializeField] private bool m_disableUniverseOnClose = false;

    protected AnimatedMenu m_animatedMenu;

    #region Getter / Setter

    protected bool HasAnimatedMenu
    {
        get { return AnimatedMenu != null; }
    }

    protected AnimatedMenu AnimatedMenu
    {
        get
        {
            // GetComponent runs again on each access while no AnimatedMenu is found.
            if (m_animatedMenu == null)
                m_animatedMenu = GetComponent<AnimatedMenu>();
            return m_animatedMenu;
        }
    }

    #endregion

    #region MonoBehaviour
    private void OnEnable()
    {
        if (!HasAnimatedMenu)
        {
            OnAnimatedMenuOpen();
            OnAnimatedMenuOpenComplete();
        }
    }

    private void OnDisable()
    {
        if (!HasAnimatedMenu)
        {
            OnAnimatedMenuClose();
            OnAnimatedMenuCloseComplete();
        }
    }

    #endregion

    #region Event Observer

    private void Awake()
    {
        if (HasAnimatedMenu)
        {
            this.AnimatedMenu.OnOpen += OnAnimatedMenuOpen;
            this.AnimatedMenu.OnOpenComplete += OnAnimatedMenuOpenComplete;
            this.AnimatedMenu.OnClose += OnAnimatedMenuClose;
            this.AnimatedMenu.OnCloseComplete += OnAnimatedMenuCloseComplete;
        }
    }

    private void OnAnimatedMenuOpen()
    {
        // The check relies on Unity's object truth test, so a missing or destroyed background is
        // skipped.
        if (UICreator.Instance.UniverseBackground)
        { UICreator.Instance.UniverseBackground.SetState(m_showUniverse); }

    }

    private void OnAnimatedMenuOpenComplete()
    {
        if (m_disableBackgroundOnOpen && UICreator.Instance.UniverseBackground)
        { UICreator.Instance.UniverseBackground.SetBackgroundEnable(false); }
    }

    private void OnAnimatedMenuClose()
    {
        // Uses m_disableBackgroundOnOpen so that only menus that hid the sprite on open turn it
        // back on.
        if (m_disableBackgroundOnOpen && UICreator.Instance.UniverseBackground)
        { UICreator.Instance.UniverseBackground.SetBackgroundEnable(true); }
    }

    private void OnAnimatedMenuCloseComplete()
    {
        if (m_disableUniverseOnClose && UICreator.Instance.UniverseBackground)
        { UICreator.Instance.UniverseBackground.Disable(); }
    }

    #endregion
}
