/*
 * Drives the in-game menu drop-down. A toggle button opens and closes it through an Animator bool,
 * and setState picks which action buttons (disconnect, quit, give up, stop watching) are shown and
 * clickable for the login, menu, fight or tutorial-fight screen. Quit, disconnect and give up each
 * close the menu and ask for confirmation in a warning popup before raising their callback, while
 * stop watching raises its callback directly. The last state is kept so a credential-provider
 * reset can reapply it. Options open a separate UI: it is loaded asynchronously once the game
 * singleton is initialized and synchronously before that.
 */
using System;
using System.Collections;
using Pelnerix.OMG;
using UnityEngine;
using UnityEngine.UI;


public class GameMenuUI : MonoBehaviourUI
{
    /// <summary>
    /// Only locks or unlocks the toggle button; the action buttons keep the interactable values
    /// setState gave them.
    /// </summary>
    public bool interactable { set { m_menuButton.interactable = value; } }
    public enum State
    {
        Login,
        Menu,
        Fight,
        TutoFight
    }

    /// <summary>
    /// Setting it pushes the value into the Animator's IsOpen bool, so the open or closed look
    /// comes from the animation; the setter needs Awake to have fetched the Animator first.
    /// </summary>
    public bool IsOpen
    {
        get
        {
            return m_open;
        }
        set
        {
            m_open = value;
            m_animator.SetBool("IsOpen", m_open);
        }
    }

    [SerializeField]
    protected Button m_menuButton;
    [SerializeField]
    protected Button m_optionButton;
    [SerializeField]
    protected Button m_disconnectButton;
    [SerializeField]
    protected Button m_quitButton;
    [SerializeField]
    protected Button m_giveUpButton;
    [SerializeField]
    protected Button m_quitSpectatorButton;
    [SerializeField]
    protected Button m_outButton;

    [SerializeField]
    [Header("anim stuff")]
    protected GameObject m_content;
    [SerializeField]
    protected bool m_contentActive;

    /// <summary>
    /// Starts as Menu, which Awake applies, and is kept so OnCredentialProviderReset can rerun
    /// setState with the same state.
    /// </summary>
    private State m_state = State.Menu;
    private Animator m_animator;
    private bool m_open;

    private Coroutine m_optionMenuLaunchRoutine;

    public Action OnQuit;
    public Action OnDisconnect;
    public Action OnGiveUp;
    public Action OnStopWatching;
    public Action OnOption;

    /// <summary>
    /// Every branch sets the disconnect, quit, give-up and stop-watching buttons. Login hides
    /// disconnect outright, while the other three states ask the credential provider whether to
    /// show it and whether it can be clicked.
    /// </summary>
    public void setState(State state)
    {
        m_state = state;
        switch (state)
        {
            case State.Login:
                m_disconnectButton.gameObject.SetActive(false);
                m_quitButton.gameObject.SetActive(true);
                m_giveUpButton.gameObject.SetActive(false);
                m_quitSpectatorButton.gameObject.SetActive(false);
                break;
            case State.Menu:
                {
                    m_disconnectButton.gameObject.SetActive(Assets.Code.Network.ConnectionMethod.CredentialProvider.GameCredentialProvider.CanDisplayDisconnectButton());
                    m_disconnectButton.interactable = Assets.Code.Network.ConnectionMethod.CredentialProvider.GameCredentialProvider.CanDisconnect();
                    m_quitButton.gameObject.SetActive(true);
                    m_giveUpButton.gameObject.SetActive(false);
                    m_quitSpectatorButton.gameObject.SetActive(false);
                    break;
                }
            case State.Fight:
                {
                    m_quitButton.gameObject.SetActive(true);
                    m_disconnectButton.gameObject.SetActive(Assets.Code.Network.ConnectionMethod.CredentialProvider.GameCredentialProvider.CanDisplayDisconnectButton());
                    m_disconnectButton.interactable = Assets.Code.Network.ConnectionMethod.CredentialProvider.GameCredentialProvider.CanDisconnect();

                    // With no fight info the player is treated as a fighter, so a null FightInfo
                    // shows give up and hides stop watching.
                    bool isSpectator = OmgMain.FightInfo != null && OmgMain.FightInfo.IsSpectator;
                    m_giveUpButton.gameObject.SetActive(!isSpectator);
                    m_giveUpButton.interactable = !isSpectator;
                    m_quitSpectatorButton.gameObject.SetActive(isSpectator);
                    m_quitSpectatorButton.interactable = isSpectator;
                    break;
                }
            case State.TutoFight:
                {
                    m_quitButton.gameObject.SetActive(true);
                    m_disconnectButton.gameObject.SetActive(Assets.Code.Network.ConnectionMethod.CredentialProvider.GameCredentialProvider.CanDisplayDisconnectButton());
                    m_disconnectButton.interactable = Assets.Code.Network.ConnectionMethod.CredentialProvider.GameCredentialProvider.CanDisconnect();
                    // In a tutorial fight give up stays visible but cannot be clicked.
                    m_giveUpButton.gameObject.SetActive(true);
                    m_giveUpButton.interactable = false;
                    m_quitSpectatorButton.gameObject.SetActive(false);
                    break;
                }
        }
    }

    private void Awake()
    {
        m_animator = GetComponent<Animator>();
        m_menuButton.onClick.AddListener(OnMenuButtonClick);
        m_disconnectButton.onClick.AddListener(OnDisconnectClick);
        m_quitButton.onClick.AddListener(OnQuitButtonClick);
        m_optionButton.onClick.AddListener(OnOptionButtonClick);
        m_giveUpButton.onClick.AddListener(OnGiveUpButtonClick);
        m_quitSpectatorButton.onClick.AddListener(OnStopWatchingButtonClick);
        m_outButton.onClick.AddListener(OnOutButtonClick);

        // Applies the serialized default state before any caller has chosen one.
        setState(m_state);

        // Sets the content object to the serialized m_contentActive value from the start.
        OnDidApplyAnimationProperties();
        // Subscribes to a static event; the matching removal in OnDestroy keeps it from calling
        // setState on a destroyed menu.
        Assets.Code.Network.ConnectionMethod.CredentialProvider.onProviderReset += OnCredentialProviderReset;
    }

    private void OnDestroy()
    {
        m_menuButton.onClick.RemoveListener(OnMenuButtonClick);
        m_disconnectButton.onClick.RemoveListener(OnDisconnectClick);
        m_quitButton.onClick.RemoveListener(OnQuitButtonClick);
        m_optionButton.onClick.RemoveListener(OnOptionButtonClick);
        m_giveUpButton.onClick.RemoveListener(OnGiveUpButtonClick);
        m_quitSpectatorButton.onClick.RemoveListener(OnStopWatchingButtonClick);
        m_outButton.onClick.RemoveListener(OnOutButtonClick);
        Assets.Code.Network.ConnectionMethod.CredentialProvider.onProviderReset -= OnCredentialProviderReset;
    }

    /// <summary>
    /// Recomputes the disconnect button's visibility and interactivity for the current state
    /// whenever the credential provider resets.
    /// </summary>
    private void OnCredentialProviderReset()
    {
        setState(m_state);
    }

    protected void OnMenuButtonClick()
    {
        IsOpen = !IsOpen;
    }

    protected void OnQuitButtonClick()
    {
        IsOpen = false;
        // The menu is closed before the confirmation appears, and choosing no only closes the
        // popup, leaving the menu closed.
        PopupInfoUI popup = PopupInfoUI.DisplayWarning(GameSingleton.GetText(Pelnerix.Framework.i18n.i18nBootKey.GAME_QUIT), GameSingleton.GetText(Pelnerix.Framework.i18n.i18nBootKey.SURE), string.Empty, GameSingleton.GetText(Pelnerix.Framework.i18n.i18nBootKey.YES), GameSingleton.GetText(Pelnerix.Framework.i18n.i18nBootKey.NO), true);
        popup.setOnYesAction(() =>
        {
            // Preferences are saved and OnQuit runs before Application.Quit ends the app;
            // Application.Quit has no effect in the editor.
            PlayerPreferences.Save();

            if (OnQuit != null)
                OnQuit();
            
            popup.Close();
            Application.Quit();
        });
        popup.setOnNoAction(() =>
        {
            popup.Close();
        });
    }

    protected void OnDisconnectClick()
    {
        IsOpen = false;
        PopupInfoUI popup = PopupInfoUI.DisplayWarning(GameSingleton.GetText(Pelnerix.Framework.i18n.i18nBootKey.GAME_DISCONNECT), GameSingleton.GetText(Pelnerix.Framework.i18n.i18nBootKey.SURE), string.Empty, GameSingleton.GetText(Pelnerix.Framework.i18n.i18nBootKey.YES), GameSingleton.GetText(Pelnerix.Framework.i18n.i18nBootKey.NO), true);
        popup.setOnYesAction(() =>
        {
            // Credentials are cleared and preferences saved before OnDisconnect and the manual
            // disconnect run.
            Assets.Code.Network.ConnectionMethod.CredentialProvider.GameCredentialProvider.CleanCredentials();
            PlayerPreferences.Save();

            if (OnDisconnect != null)
                OnDisconnect();

            popup.Close();
            OmgMain.Connection.ManualDisconnect();
            return;
        });
        popup.setOnNoAction(() =>
        {
            popup.Close();
        });
    }

    protected void OnOptionButtonClick()
    {
        // Before the game singleton is initialized the option UI is created synchronously; after
        // that it is loaded by the LoadOptionMenu coroutine.
        if (GameSingleton.IsInitialized)
            StartCoroutine(LoadOptionMenu());
        else
        {
            OptionUI optionUI = UICreator.Instance.CreateUI<OptionUI>(ResourcesLoader.UIMenu.OptionUI, true, UICreator.CanvasLevel.Top);
            InitializeOptionMenu(optionUI);
            IsOpen = false;
        }
    }

    /// <summary>
    /// Waits for the async creation to finish, then fetches the instance by its resource key, so in
    /// this path the menu closes only once the option UI is ready.
    /// </summary>
    protected IEnumerator LoadOptionMenu()
    {
        UICreator uiCreator = UICreator.Instance;
        yield return uiCreator.CreateUIAsync<OptionUI>(ResourcesLoader.UIMenu.OptionUI, UICreator.CanvasLevel.Top, null, true);
        OptionUI optionUI = uiCreator.GetUI<OptionUI>(ResourcesLoader.UIMenu.OptionUI);
        InitializeOptionMenu(optionUI);
        IsOpen = false;
    }

    /// <summary>
    /// Opens the option UI and unloads it through UICreator once its close completes.
    /// </summary>
    protected void InitializeOptionMenu(OptionUI optionUI)
    {
        optionUI.Open();
        optionUI.OnCloseComplete += delegate
        {
            UICreator.Instance.UnloadUI(optionUI);
        };
    }

    protected void OnGiveUpButtonClick()
    {
        IsOpen = false;
        PopupInfoUI popup = PopupInfoUI.DisplayWarning(GameSingleton.GetText(Pelnerix.Framework.i18n.i18nBootKey.GAME_GIVE_UP), GameSingleton.GetText(Pelnerix.Framework.i18n.i18nBootKey.SURE), string.Empty, GameSingleton.GetText(Pelnerix.Framework.i18n.i18nBootKey.YES), GameSingleton.GetText(Pelnerix.Framework.i18n.i18nBootKey.NO), true);
        popup.setOnYesAction(() =>
        {
            // Only raises OnGiveUp; leaving the fight is left to the subscriber.
            if (OnGiveUp != null)
                OnGiveUp();

            popup.Close();
        });
        popup.setOnNoAction(() =>
        {
            popup.Close();
        });
    }

    /// <summary>
    /// Unlike quit, disconnect and give up, this neither asks for confirmation nor closes the menu.
    /// </summary>
    protected void OnStopWatchingButtonClick()
    {
        if (OnStopWatching != null)
            OnStopWatching();
    }

    protected void OnOutButtonClick()
    {
        IsOpen = false;
    }

    /// <summary>
    /// Copies the serialized m_contentActive flag onto the content object.
    /// </summary>
    private void OnDidApplyAnimationProperties()
    {
        m_content.SetActive(m_contentActive);
    }
}
