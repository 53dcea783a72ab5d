/*
 * Runs the login step of the main state machine. Enter waits for any pending transition
 * connection, reads the server list from config, selects the first server and loads its URLs, then
 * builds the login frame and game menu. It then shows either a guest-or-regular choice, an
 * auto-connect, or the login form. From there the LoginFrame's events drive the flow: a created
 * session attaches frames, requests player data and connects chat; a ready account leads to
 * InitializationState, or only marks the state finished in intro mode; errors and disconnections
 * re-enable the connect button and close the nickname dialog. Terminate unhooks the frame's
 * handlers and closes the UIs opened here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Pelnerix.Core;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG.Network;
using static Pelnerix.Spin.ProxyProtocol;
using Assets.Code.Core.FSM;
using Assets.Code.Core.Haapi.account;
using Assets.Code.Core.Haapi.model.error;
using Assets.Code.Network.ConnectionMethod;
using Pelnerix.Transition;
using UnityEngine;

namespace Assets.Code.Game.Main
{
    public class LoginState : MainStateBehaviour
    {
        /// <summary>
        /// Number of seconds OnAccountReadyCoroutine waits on m_bundleRequest, when one is set,
        /// before moving on.
        /// </summary>
        private const float BundleTimeout = 15f;

        /// <summary>
        /// Created once by InitLoginFrame and disposed in Terminate after its seven handlers are
        /// removed; its events drive every step after the connect request.
        /// </summary>
        private LoginFrame m_frame;

        private LoginUI m_loginUI;
        private SelectLoginUI m_selectLoginUI;
        private NicknameUI m_nicknameUI;
        private IRequestor m_bundleRequest;

        /// <summary>
        /// Read in Enter from TransitionConnection.Opened. When true, the error and disconnection
        /// handlers and Terminate leave the login form alone.
        /// </summary>
        private bool m_connectedToTransition;

        /// <summary>
        /// When set, a ready account only raises m_Finished and leaves the next state to the
        /// caller.
        /// </summary>
        private bool m_IntroMode;
        /// <summary>
        /// Raised by OnAccountReadyCoroutine in intro mode, and read through IsFinished so a caller
        /// can poll for completion.
        /// </summary>
        private bool m_Finished;

        /// <summary>
        /// Filled by Enter through ToList, so First and setServers can enumerate it more than once.
        /// </summary>
        IEnumerable<ServerInfo> m_serverList;

        public bool IntroMode
        {
            set { m_IntroMode = value; }
        }

        public bool IsFinished
        {
            get { return m_Finished; }
        }

        /// <summary>
        /// Set to false to force error red popup while logging. Permits to wait for a custom error checking by the caller.
        /// Must be set to true before leaving LoginState(possibly by setting false first then true after each check is done).
        /// </summary>
        public bool ShowErrorPopup
        {
            set
            {
                // Has no effect until InitLoginFrame has built the frame.
                if(m_frame != null)
                {
                    m_frame.ShowErrorPopup = value;
                }
            }
        }

        public override IEnumerator Enter()
        {
            // Waiting first means the Opened value read below reflects a finished opening attempt,
            // not one still in progress.
            yield return AwaitTransitionConnection();
            yield return ServerList.ReadFromConfigFile(servers => { m_serverList = servers.ToList(); } );
            m_connectedToTransition = GameSingleton.Instance.TransitionConnection.Opened;

            // Enumerable.First throws if the config yields an empty server list.
            GameSingleton.CurrentServerInfo = m_serverList.First();
            yield return GameSingleton.LoadUrls(GameSingleton.CurrentServerInfo);

            InitLoginFrame();
            // At a new login the session before's menu goes, as UICreator.Initialize replaces the first start's.
            UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.GameMenuUI);
            UICreator.Instance.CreateUI<GameMenuUI>(ResourcesLoader.UIMenu.GameMenuUI, true, UICreator.CanvasLevel.Top);

            // The frame decides whether the guest-or-regular choice comes before any login
            // attempt.
            if(m_frame.DisplayGuestLogin())
            {
                yield return OpenSelectLoginUI();
            }
            else
            {
                yield return OpenLoginOrAutoConnect();
            }
        }

        /// <summary>
        /// Re-entry point for callers; the guard keeps a second login form from being created while
        /// one exists.
        /// </summary>
        public void OpenUI()
        {
            if(m_loginUI != null)
                return;

            StartCoroutine(OpenLoginOrAutoConnect());
        }

        /// <summary>
        /// Hides the currency counter and chat while the login form is up; Terminate turns both
        /// back on.
        /// </summary>
        private IEnumerator OpenLoginUI()
        {
            CurrencyCountUI currencyCountUi = UICreator.Instance.CurrencyCount;
            if(currencyCountUi)
            {
                currencyCountUi.gameObject.SetActive(false);
            }
            UICreator.Instance.SetChatActive(false);

            yield return OpenLoginUICoroutine();
        }

        /// <summary>
        /// Frame handlers are removed before disposal so late frame events no longer reach this
        /// state. The login form is closed only if it exists and no transition connection was open,
        /// while currency and chat are reshown in every case.
        /// </summary>
        protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState)
        {
            m_frame.SessionSuccessfullyCreated -= OnSessionSuccessfullyCreated;
            m_frame.NetworkDisconnection -= OnDisconnection;
            m_frame.AccountReady -= OnAccountReady;
            m_frame.PlayerAccountLoadingError -= OnPlayerAccountLoadingErrorEvent;
            m_frame.ConnectionError -= OnConnectionError;
            m_frame.NicknameRequest -= OnNicknameRequest;
            m_frame.NicknameResult -= OnNicknameResult;
            Dispose(ref m_frame);

            if(!m_connectedToTransition && m_loginUI)
            {
                m_loginUI.OnServerSelectionChanged -= OnServerSelectionChanged;
                m_loginUI.OnConnectClick -= ConnectFromUI;
                m_loginUI.OnCreateClick -= CreateAccount;
                m_loginUI.OnForgetClick -= LostPassword;
                m_loginUI.OnForceIntroClick -= GoIntro;
                m_loginUI.OnOpenComplete -= EnableButtons;
                yield return CloseUI(m_loginUI, transition);
                m_loginUI = null;
            }

            CurrencyCountUI currencyCountUi = UICreator.Instance.CurrencyCount;
            if(currencyCountUi)
            {
                currencyCountUi.gameObject.SetActive(true);
            }
            UICreator.Instance.SetChatActive(true);

            if(m_nicknameUI != null)
            {
                yield return CloseUI(m_nicknameUI, transition);
                m_nicknameUI = null;
            }

            if(m_selectLoginUI != null)
            {
                yield return CloseUI(m_selectLoginUI, transition);
                m_selectLoginUI = null;
            }

            m_bundleRequest = null;
        }

        private void OnServerSelectionChanged(ServerInfo serverInfo)
        {
            GameSingleton.CurrentServerInfo = serverInfo;
        }

        /// <summary>
        /// Open is called one frame after creation, as in OpenLoginUICoroutine.
        /// </summary>
        IEnumerator OpenSelectLoginUI()
        {
            m_selectLoginUI = UICreator.Instance.CreateUI<SelectLoginUI>(ResourcesLoader.UIMenu.SelectLoginUI, false, UICreator.CanvasLevel.Standard);
            m_selectLoginUI.OnCreateGuest += CreateGuest;
            m_selectLoginUI.OnRegularAccount += DoOpenLoginUI;

            yield return null;

            m_selectLoginUI.Open();
        }

        private void DoOpenLoginUI()
        {
            StartCoroutine(OpenLoginUICoroutine());
        }

        private void CreateGuest()
        {
            // The request runs as a coroutine on the GameSingleton instance rather than on this
            // state, and reports through one result callback and two error callbacks.
            CreateGuest createGuest = new CreateGuest(GameSingleton.GetUrl(KrosmagaUrls.HaapiUrl), 17, GameSingleton.Instance.BootLanguage.code, OnCreateGuestResult, OnTranslatedError, OnHaapiError);
            GameSingleton.Instance.StartCoroutine(createGuest.Execute());
        }

        private void OnHaapiError(HaapiError obj)
        {
            PopupInfoUI.DisplayError(GameSingleton.GetText(obj.Message), true);
        }

        private void OnTranslatedError(TranslatedError obj)
        {
            PopupInfoUI.DisplayError(obj.text, true);
        }

        /// <summary>
        /// Stores the new guest credentials as the last login and resets the credential provider,
        /// the same order ConnectFromUI follows, before retrying auto-connect or the login form.
        /// </summary>
        private void OnCreateGuestResult(CreateGuestResult result)
        {
            PlayerPreferences.LastLogin = result.login;
            PlayerPreferences.LastPassword = result.Password;
            PlayerPreferences.Save();

            CredentialProvider.ResetGameCredentialProvider();
            StartCoroutine(OpenLoginOrAutoConnect());
        }

        /// <summary>
        /// Any auto-connect level other than None connects straight to the current server, falling
        /// back to the first listed server when none is set. Otherwise the login form opens.
        /// </summary>
        private IEnumerator OpenLoginOrAutoConnect()
        {
            if(m_frame.AutoConnectLevel() != LoginFrame.AutoConnectLevelE.None)
            {
                if(GameSingleton.CurrentServerInfo == null)
                {
                  GameSingleton.CurrentServerInfo = m_serverList.First();
                }

                yield return StartCoroutine(_LoadServerDataAndConnect(GameSingleton.CurrentServerInfo));
            }
            else
            {
                yield return StartCoroutine(OpenLoginUI());
            }
        }

        /// <summary>
        /// Fills the form from saved preferences; the password is prefilled only when
        /// RememberPassword is on. The connect button is made interactable only through
        /// OnOpenComplete, which is subscribed just before Open.
        /// </summary>
        IEnumerator OpenLoginUICoroutine()
        {
            UICreator.Instance.GameMenu.setState(GameMenuUI.State.Login);
            m_loginUI = UICreator.Instance.CreateUI<LoginUI>(ResourcesLoader.UIMenu.LoginUI, false);
            m_loginUI.setDebugVisibility(false);
            m_loginUI.OnServerSelectionChanged += OnServerSelectionChanged;
            m_loginUI.OnConnectClick += ConnectFromUI;
            m_loginUI.OnCreateClick += CreateAccount;
            m_loginUI.OnForgetClick += LostPassword;
            m_loginUI.OnForceIntroClick += GoIntro;
            m_loginUI.setServers(m_serverList, PlayerPreferences.LastServer);
            m_loginUI.Username = PlayerPreferences.LastLogin;
            m_loginUI.Password = PlayerPreferences.RememberPassword ? PlayerPreferences.LastPassword : string.Empty;
            m_loginUI.SavePassword = PlayerPreferences.RememberPassword;

            yield return null;

            m_loginUI.OnOpenComplete += EnableButtons;
            m_loginUI.Open();
        }

        private void InitLoginFrame()
        {
            if(m_frame != null)
                return;

            // The guard above keeps a repeated call from subscribing these handlers twice.
            m_frame = new LoginFrame(OmgMain.Connection, true);
            m_frame.SessionSuccessfullyCreated += OnSessionSuccessfullyCreated;
            m_frame.NetworkDisconnection += OnDisconnection;
            m_frame.AccountReady += OnAccountReady;
            m_frame.PlayerAccountLoadingError += OnPlayerAccountLoadingErrorEvent;
            m_frame.ConnectionError += OnConnectionError;
            m_frame.NicknameRequest += OnNicknameRequest;
            m_frame.NicknameResult += OnNicknameResult;
        }

        private void OnAccountReady()
        {
            StartCoroutine(OnAccountReadyCoroutine());
        }

        private void EnableButtons()
        {
            m_loginUI.SetButtonConnectInteractable(true);
        }

        /// <summary>
        /// Saves the chosen server, username, password and remember flag, then disables the connect
        /// button so a second click can't start another connect. The button is enabled again by the
        /// error and disconnection handlers, or by a URL loading failure.
        /// </summary>
        private void ConnectFromUI()
        {
            ServerInfo serverInfo = m_loginUI.SelectedServer;

            GameSingleton.CurrentServerInfo = serverInfo;

            PlayerPreferences.LastServer = serverInfo.Name;
            PlayerPreferences.LastLogin = m_loginUI.Username;
            PlayerPreferences.LastPassword = m_loginUI.Password;
            PlayerPreferences.RememberPassword = m_loginUI.SavePassword;

            PlayerPreferences.Save();

            CredentialProvider.ResetGameCredentialProvider();
            m_loginUI.SetButtonConnectInteractable(false);
            StartCoroutine(_LoadServerDataAndConnect(serverInfo));
        }

        /// <summary>
        /// Loads the server's URLs only when they are missing. If they are still null after that
        /// attempt, it shows an error for 2 seconds and re-enables the button. Otherwise it asks
        /// the frame to connect, and the outcome comes back through the frame's events.
        /// </summary>
        private IEnumerator _LoadServerDataAndConnect(ServerInfo serverInfo)
        {
            if(serverInfo.Urls == null)
            {
                yield return GameSingleton.LoadUrls(serverInfo);
            }

            if(serverInfo.Urls == null)
            {
                if(m_loginUI != null)
                {
                    m_loginUI.SetButtonConnectInteractable(true);
                }

                PopupInfoUI.DisplayError("Error with server info: " + serverInfo.ServiceAddressProviderUrl, true, 2.0f);
                yield break;
            }

            m_frame.ConnectWithCredentials(serverInfo.Urls.Server);
        }

        /// <summary>
        /// Waits on a pending bundle request for at most BundleTimeout. Outside intro mode, a
        /// tutorial step forced on the login form is applied to the profile before moving to
        /// InitializationState.
        /// </summary>
        IEnumerator OnAccountReadyCoroutine()
        {
            UnityEngine.Debug.Log("OnAccountReady, m_intro=" + m_IntroMode);
            if(m_bundleRequest != null)
            {
                yield return m_bundleRequest.Wait(LoginState.BundleTimeout);
            }

            if(m_IntroMode)
            {
                m_Finished = true;
            }
            else
            {
                if(!m_connectedToTransition && m_loginUI != null)
                {
                    if(m_loginUI.ForceTutoStep.HasValue)
                    {
                        PlayerPreferences.TutoShowExpandSpawnArea = true;
                        OmgMain.PlayerProfile.TutoStep = m_loginUI.ForceTutoStep.Value;
                    }
                }

                Goto<InitializationState>();
            }
        }

        private void OnDisconnection(Disconnection message)
        {
            // Make sur the buttons are enabled
            if(!m_connectedToTransition && m_loginUI != null)
            {
                m_loginUI.SetButtonConnectInteractable(true);
            }

            CloseNicknameUI();
        }

        /// <summary>
        /// Conexion to krosmaga server and identification was done
        /// </summary>
        /// <param name="message"></param>
        private void OnSessionSuccessfullyCreated(SessionCreationResult message)
        {
            // Frames are attached to the connection before the initial data request goes out on
            // it.
            OmgMain.AttachFramesTo(OmgMain.Connection);

            m_frame.PlayerInitialData();

            // Both flags are false unless the session is a reconnection; each then depends on its
            // own tag.
            GameSingleton.Instance.MatchReconnection = message.Reconnection && message.ReconnectionTagsList.Contains("Match");
            GameSingleton.Instance.MatchForfeit = message.Reconnection && message.ReconnectionTagsList.Contains("MatchSoft");

            ConnectChat();
        }

        private void ConnectChat()
        {
            // Chat uses the current server's chat URLs, with its service name turned into a
            // service id.
            UrlsConf.ChatServerData chatData = GameSingleton.CurrentServerInfo.Urls.Chat;
            Pelnerix.Spin.CommonMessages.ServiceId chatServiceID = Pelnerix.Spin.CommonMessages.CreateServiceId(chatData.ServiceName);
            OmgMain.Chat.ConnectTo(chatData, chatServiceID);
        }

        private void OnPlayerAccountLoadingErrorEvent()
        {
            UnityEngine.Debug.LogError("Player Acoount loading errror");
            // Same recovery as OnConnectionError: make the connect button usable again and drop
            // any open nickname dialog.
            if(!m_connectedToTransition)
            {
                if(m_loginUI != null)
                    m_loginUI.SetButtonConnectInteractable(true);
            }

            CloseNicknameUI();
        }

        private void OnConnectionError()
        {
            if(!m_connectedToTransition)
            {
                if(m_loginUI != null)
                    m_loginUI.SetButtonConnectInteractable(true);
            }

            CloseNicknameUI();
        }

        /// <summary>
        /// On failure the message is the server text, then a newline, the suggestion label and at
        /// most the first 10 suggestions joined by ", ". For example, 12 suggestions show only the
        /// first 10. Only the input is re-enabled here; the submit button stays disabled until
        /// NicknameChanged runs again.
        /// </summary>
        private void OnNicknameResult(bool success, IList<string> suggests, string key, string text)
        {
            if(success)
            {
                CloseNicknameUI();
            }
            else
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(text);

                if(suggests.Count > 0)
                {
                    builder.Append("\n").Append(GameSingleton.GetText(i18nBootKey.NICKNAME_SUGGEST));
                    for(int i = 0; i < Math.Min(suggests.Count, 10); i++)
                    {
                        if(i != 0)
                        {
                            builder.Append(", ");
                        }

                        builder.Append(suggests[i]);
                    }
                }

                m_nicknameUI.Text = builder.ToString();
                m_nicknameUI.SetInputInteractable(true);
            }
        }

        /// <summary>
        /// Several error paths call this, so clearing the reference makes any later call a no-op.
        /// </summary>
        private void CloseNicknameUI()
        {
            if(m_nicknameUI == null)
            {
                return;
            }

            m_nicknameUI.OnNicknameChanged -= NicknameChanged;
            m_nicknameUI.OnNicknameSelected -= SendNickname;
            StartCoroutine(m_nicknameUI.CloseCoroutine());
            m_nicknameUI = null;
        }

        private void OnNicknameRequest()
        {
            // Created when the frame asks for a nickname. The submit button is left for
            // NicknameChanged to enable.
            m_nicknameUI = UICreator.Instance.CreateUI<NicknameUI>(ResourcesLoader.UIMenu.NicknameUI, false);
            m_nicknameUI.OnNicknameChanged += NicknameChanged;
            m_nicknameUI.OnNicknameSelected += SendNickname;
            m_nicknameUI.Open();
        }

        private void SendNickname()
        {
            // Both controls stay disabled until OnNicknameResult answers.
            m_nicknameUI.SetButtonInteractable(false);
            m_nicknameUI.SetInputInteractable(false);
            m_frame.SetNickname(m_nicknameUI.Nickname, PlayerPreferences.LastLangCode.ToLowerInvariant());
        }

        private void NicknameChanged()
        {
            // Accepts lengths from 3 to 26 inclusive: "abc" enables the button, while a
            // 27-character name disables it.
            bool buttonInteractable = m_nicknameUI.Nickname.Length >= 3 && m_nicknameUI.Nickname.Length < 27;
            m_nicknameUI.SetButtonInteractable(buttonInteractable);
        }

        private void GoIntro()
        {
            Goto<IntroState>();
        }

        private void CreateAccount()
        {
            GameSingleton.OpenUrl(KrosmagaUrls.CreateAccountUrl);
        }

        private void LostPassword()
        {
            GameSingleton.OpenUrl(KrosmagaUrls.LostPasswordUrl);
        }

        /// <summary>
        /// With no transition connection it waits a single frame. Otherwise it polls at each end of
        /// frame while the connection is still opening.
        /// </summary>
        private IEnumerator AwaitTransitionConnection()
        {
            TransitionConnection conn = GameSingleton.Instance.TransitionConnection;

            if(conn == null)
            {
                yield return null;
            }
            else
            {
                WaitForEndOfFrame waitForEndOfFrame = new WaitForEndOfFrame();

                while(conn.Opening)
                {
                    yield return waitForEndOfFrame;
                }
            }
        }

        /// <summary>
        /// Beta closes the popup, Prod opens the download URL, and a completed close unloads the
        /// popup. The coroutine ends once the popup is gone or inactive.
        /// </summary>
        private IEnumerator DisplayBetaPopup()
        {
            UICreator.Instance.CreateUI<BetaPopupUI>(ResourcesLoader.UIMenu.BetaPopupUI, false);
            BetaPopupUI betaPopup = UICreator.Instance.CreateUI<BetaPopupUI>(ResourcesLoader.UIMenu.BetaPopupUI, false);
            betaPopup.OnBetaClick += () => betaPopup.Close();
            betaPopup.OnProdClick += () => DownloadKrosmaga();
            betaPopup.OnCloseComplete += () => UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.BetaPopupUI);

            yield return null;

            betaPopup.Open();

            while(betaPopup != null && betaPopup.gameObject.activeInHierarchy)
            {
                yield return null;
            }
        }

        private void DownloadKrosmaga()
        {
            GameSingleton.OpenUrl(KrosmagaUrls.DownloadKrosmagaUrl);
        }
    }
}
