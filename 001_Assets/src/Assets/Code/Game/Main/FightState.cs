/*
 * Runs one match from the main state machine. Enter builds a fresh board sync state and a
 * PrepareGameFrame that waits for the server to create the game. OnGameCreated then queues
 * PrepareFight on the shared sequencer, which plays the versus screen, calls LoadFight to bring in
 * bundles, board, UI and audio, and builds the nested fight state machine. Loaded objects are
 * published on static OmgMain fields that the rest of the match reads, and UnloadFight clears them
 * again. Terminate cancels game event logic before unloading, and when the nested machine
 * terminates the state returns to tournament or matchmaking.
 */
using com.pelnerix.omg.bundle;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Assets.Code.Core;
using Assets.Code.Core.FSM;
using static Assets.Code.Core.Sequencer;
using Assets.Code.Core.Tickers;
using Assets.Code.Chat;
using Assets.Code.Game.Events;
using Assets.Code.Game.Fights;
using Assets.Code.Game.Main.FightStates;
using Assets.Code.Game.Main.TutoStates;
using Assets.Code.Network;
using Pelnerix.OMG.Audio;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using Pelnerix.OMG.Network;
using static Pelnerix.Spin.ProxyProtocol;
using Pelnerix.Spin.Sessions;
using Pelnerix.Core;
using Pelnerix.Framework.i18n;
using Pelnerix.Framework.Helpers.Extensions;

using AudioConfiguration = Pelnerix.OMG.Audio.AudioConfiguration;
using God = com.pelnerix.omg.data.God;

namespace Assets.Code.Game.Main
{
	public class FightState : MainStateBehaviour, StateDisconnectionHandlable
	{
		private PlaygroundView m_playgroundView;
		private GameObject m_boardInstance;
		private MatchTooltipFactory m_tooltipFactory;
		private FrontGameUI m_frontGameUI;
		private WaitOpponentVersusUI m_waitVersusUI;
		/// <summary>
		/// Null until PrepareFight has finished loading. GetReconnectionStrategy treats null as not
		/// being in a turn.
		/// </summary>
		private IFightStateMachine m_fightStateMachine;
		private PrepareGameFrame m_prepareGameFrame;
		/// <summary>
		/// Handle of the queued PrepareFight run, kept so UnloadFight can cancel a load still in
		/// progress. PrepareFight clears it itself once its work is done.
		/// </summary>
		private ActionCoroutine m_prepareFightCoroutine;
		/// <summary>
		/// Set only for spectators, between Enter and game creation. PrepareFight closes it if the
		/// player has not already done so.
		/// </summary>
		private PopupInfoUI m_spectatorPopup;

		private IFightStateMachine FightStateMachine => m_fightStateMachine;

		/// <summary>
		/// Derived from IsSpectator on each read, so it follows later changes of the flag.
		/// </summary>
		public override ChatOccupation ChatOccupation => IsSpectator ? ChatOccupation.InSpectator : ChatOccupation.InGame;
		public bool IsSpectator { get; set; }

		public override IEnumerator Enter()
		{
			GameSingleton.Instance.ResetBlur();

			// Hidden only when the top canvas exists. The same guard is used before touching the
			// game menu in PrepareFight.
			if (GameSingleton.Instance.CanvasUITop)
			{
				UICreator.Instance.CurrencyCount.Hide = true;
			}

			// A fresh sync state is created for each match, and Terminate sets it back to null.
			OmgMain.BoardSynchronizedState = new BoardSynchronizedState();

			// The frame receives the spectator flag here, so IsSpectator must already be set when
			// Enter runs.
			m_prepareGameFrame = new PrepareGameFrame(OmgMain.Connection, IsSpectator);
			m_prepareGameFrame.GameCreated += OnGameCreated;

			if (IsSpectator) {
				// Spectators see a waiting popup until the game exists. The OK action closes it
				// and clears the field, so PrepareFight does not close it a second time.
				m_spectatorPopup = PopupInfoUI.DisplayAlert(GameSingleton.GetText(i18nTextKey.SPECTATOR), GameSingleton.GetText(i18nTextKey.SPECTATOR_NOT_READY_POPUP_CONTENT), GameSingleton.GetText(i18nTextKey.OK), true);
				m_spectatorPopup.setOnOkAction(delegate() {
					m_spectatorPopup.Close();
					m_spectatorPopup = null; });
					
			}
			yield break;
		}


		private void OnGameCreated(FightInfo fightInfo)
		{
			// The frame is unsubscribed and disposed before loading starts, so this handler reacts
			// to game creation only once.
			m_prepareGameFrame.GameCreated -= OnGameCreated;
			Dispose(ref m_prepareGameFrame);

			// Queued on the shared sequencer rather than started directly. The returned handle
			// lets UnloadFight cancel it.
			m_prepareFightCoroutine = OmgMain.Sequencer.Enqueue(PrepareFight(fightInfo));

			// Only a human opponent is added to chat, and only when a chat exists.
			if (!fightInfo.OpponentIsIA && OmgMain.Chat != null)
			{
				OmgMain.Chat.AddOpponent(fightInfo.Opponent.Nickname);
			}
		}

		/// <summary>
		/// Toute information nécessitant une logique de synchronisation entre le lobby et le board doit être ici.
		/// Le lobby jusqu'au ready (chgt de couleur) doit se suffire à lui mm.. 
		/// L'information etant déjà dispo.
		/// </summary>
		public static void PlayerReadyForMulligan()
		{
			// Nothing is sent before fight info exists, and spectators never send the ready
			// command.
			if (OmgMain.FightInfo != null && OmgMain.FightInfo.IsSpectator == false)
			{
				PlayerReadyCmd cmd = PlayerReadyCmd.CreateBuilder().Build();
				OmgMain.Connection.Send(cmd, OmgServerConnection.GAME_SERVICE_ID, false);
			}
		}

		private IEnumerator PrepareFight(FightInfo fightInfo)
		{
			// The spectator popup is no longer needed once the game is being prepared.
			if (m_spectatorPopup != null) {
				m_spectatorPopup.Close();
				m_spectatorPopup = null;
			}

			// Published before any loading, so static helpers such as CreateFastChatUI and
			// PlayerReadyForMulligan see the current fight.
			OmgMain.FightInfo = fightInfo;

			UICreator uiCreator = UICreator.Instance;

			// Create UI
			m_waitVersusUI = uiCreator.GetUI<WaitOpponentVersusUI>(ResourcesLoader.UIMenu.WaitOpponentVersusUI);
			// An existing versus UI is reused as it is. Wait info and wait HUD visibility are set
			// only when the UI is created here.
			if (m_waitVersusUI == null)
			{
				yield return uiCreator.CreateUIAsync<WaitOpponentVersusUI>(ResourcesLoader.UIMenu.WaitOpponentVersusUI, UICreator.CanvasLevel.Standard);
				m_waitVersusUI = uiCreator.GetUI<WaitOpponentVersusUI>(ResourcesLoader.UIMenu.WaitOpponentVersusUI);
				yield return m_waitVersusUI.setWaitInfo(OmgMain.PlayerProfile, fightInfo.Allied.God, fightInfo.FightConfig.GameType);

				// Hide Wait HUD in tuto
				m_waitVersusUI.WaitHudVisible = !fightInfo.FightConfig.IsTuto;
			}

			m_waitVersusUI.Open();
			// Polled once per frame until the opening animation reports done, so the versus info
			// is not set on a half-open panel.
			while (!m_waitVersusUI.hasFinishedOpening)
				yield return new WaitForEndOfFrame();

			// Versus
			yield return m_waitVersusUI.setVersusInfo(fightInfo);

			// Start loading fight
			m_waitVersusUI.LoadingProgress = 0.0f;

			// Wait VS animation end
			while (!m_waitVersusUI.hasFinishedVersus)
				yield return new WaitForEndOfFrame();

			// A short pause after the versus animation, before the heavy loading starts.
			yield return new WaitForSeconds(0.5f);

			// LoadFight runs as its own coroutine on this behaviour. It assigns m_frontGameUI,
			// which is opened further down, so the order matters.
			yield return StartCoroutine(LoadFight(fightInfo));

			yield return new WaitForEndOfFrame();

			// The menu background is switched off before the versus screen closes over the loaded
			// board.
			uiCreator.UniverseBackground.SetState(false);
			yield return m_waitVersusUI.CloseCoroutine();

			yield return new WaitForEndOfFrame();
			// Unloaded one frame after the close coroutine ends. The field is then cleared, so
			// Terminate does not close this UI again.
			uiCreator.UnloadUI(ResourcesLoader.UIMenu.WaitOpponentVersusUI);
			m_waitVersusUI = null;

			uiCreator.UnloadUI(ResourcesLoader.UIMenu.UniverseBackgroundUI);

			// The game menu is switched to the tutorial or the normal fight layout, depending on
			// the fight config.
			if (GameSingleton.Instance.CanvasUITop)
			{
				GameMenuUI gameMenu = UICreator.Instance.GameMenu;
				gameMenu.interactable = true;
				gameMenu.setState(fightInfo.FightConfig.IsTuto ? GameMenuUI.State.TutoFight : GameMenuUI.State.Fight);
			}

			// Show FrontGame
			m_frontGameUI.Open();

			// Created last, after the board, playground and front UI exist.
			// CreateFightStateMachine decides which state it starts in.
			m_fightStateMachine = CreateFightStateMachine(fightInfo);

			yield return null;

			// Cleared before the final unload, so a later UnloadFight does not cancel a coroutine
			// that has already done its work.
			m_prepareFightCoroutine = null;

			// Frees assets left over from the menu before the in-match flag is raised, and
			// UnloadFight lowers the flag again.
			yield return Resources.UnloadUnusedAssets();

			MemoryManager.InMatch = true;
		}

		/// <summary>
		/// Loads everything a match needs, strictly in order, and publishes the results on OmgMain
		/// fields that UnloadFight later clears. Each asynchronous load is yielded before its
		/// result is read.
		/// </summary>
		protected virtual IEnumerator LoadFight(FightInfo fightInfo)
		{
			// ----- AssetBundle

			AssetBundleLoadOperation bundleLoadOp = AssetBundleManager.LoadLocalizedAssetBundle("factories/match_prefab_factories");
			yield return bundleLoadOp;

			AssetBundleLoadAssetOperation operation = AssetBundleManager.LoadAssetAsync("Factories/MatchPrefabFactories", typeof(MatchPrefabsFactory));
			yield return operation;

			OmgMain.MatchPrefabsFactory = operation.GetAsset<MatchPrefabsFactory>();

			// ----- Event Logic

			EventLogicCollection eventLogics = new EventLogicCollection();

			// Both script dictionaries are in place on OmgMain before the event logic executor is
			// pushed.
			AssetBundleLoadAssetOperation cardScriptDictOperation = AssetBundleManager.LoadAssetAsync("Assets/GameDesigns/CardScriptingDictionaryObject.asset", typeof(CardScriptDictionary));
			{
				yield return cardScriptDictOperation;
			}
			OmgMain.CardScriptDictionary = cardScriptDictOperation.GetAsset<CardScriptDictionary>();

			AssetBundleLoadAssetOperation fightObjectScriptDictOp = AssetBundleManager.LoadAssetAsync("Assets/GameDesigns/FightObjectScriptingDictionaryObject.asset", typeof(FightObjectScriptDictionary));
			{
				yield return fightObjectScriptDictOp;
			}
			OmgMain.FightObjectScriptDictionary = fightObjectScriptDictOp.GetAsset<FightObjectScriptDictionary>();

			EventLogicExecutor eventLogicExecutor = new EventLogicExecutor(eventLogics);
			// Pushed here. Terminate cancels it through GameEventLogicExecutor.Cancel before any
			// unloading happens.
			GameEventLogicExecutor.Push(eventLogicExecutor);

			// ----- Board

			AssetBundleLoadOperation boardLoadOp = AssetBundleManager.LoadAssetBundle("factories/match_prefab_factories", true);
			yield return boardLoadOp;

			operation = boardLoadOp.LoadAssetAsync("Prefabs/Board.prefab", typeof(GameObject));
			yield return operation;
			// Kept in m_boardInstance so UnloadFight can destroy it.
			GameObject boardInstance = m_boardInstance = UnityEngine.GameObject.Instantiate(operation.Result) as GameObject;
			Board board = boardInstance.GetComponentInChildren<Board>();
			// SetView goes through the sequencer, and this coroutine waits for it before turning
			// on the board camera.
			yield return OmgMain.Sequencer.Enqueue(eventLogicExecutor.SetView(board));

			GameSingleton.Instance.CameraBoard.gameObject.SetActive(true);

			yield return UICreator.Instance.CreateUIAsync<FrontGameUI>(ResourcesLoader.UIMenu.FrontGameUI);
			// Assigned to both the field and OmgMain. PrepareFight opens it later, and
			// CreateFastChatUI parents into it.
			m_frontGameUI = OmgMain.FrontGameUI = UICreator.Instance.GetUI<FrontGameUI>(ResourcesLoader.UIMenu.FrontGameUI);

			// Music and Environment
			OmgMain.AudioManager.SetState(FightConfiguration.FightAudioGroup, AudioConfiguration.State.Fight, TickerFrequency.Background);

			operation = boardLoadOp.LoadAssetAsync("Prefabs/PlaygroundView.prefab");
			yield return operation;
			GameObject playgroundViewInstance = UnityEngine.GameObject.Instantiate(operation.Result) as GameObject;
			m_playgroundView = playgroundViewInstance.GetComponentInChildren<PlaygroundView>();

			operation = boardLoadOp.LoadAssetAsync("Prefabs/MatchTooltipFactory.prefab");
			yield return operation;
			GameObject matchTooltipInstance = GameObject.Instantiate(operation.Result) as GameObject;
			m_tooltipFactory = matchTooltipInstance.GetComponent<MatchTooltipFactory>();
			// Parented to the top canvas, so that canvas must exist at this point.
			m_tooltipFactory.transform.parent = GameSingleton.Instance.CanvasUITop.transform;

			// Chat UI
			if (fightInfo.FightConfig.FightMode != FightConfiguration.Mode.Mulligan && GameSingleton.Instance.CanvasUITop)
			{
				yield return UICreator.Instance.CreateUIAsync<ChatUI>(ResourcesLoader.UIMenu.ChatUI, UICreator.CanvasLevel.Top);
			}

			AssetBundleManager.UnloadAssetBundle("Assets/Bundles/ui.dat", false, false);

			PlaygroundView.LoadParameters loadParameters = new PlaygroundView.LoadParameters();

			// The extra pooling parser is subscribed only for the duration of the playground load
			// and is removed right after it.
			loadParameters.extraPoolingParsers += m_playgroundView.HandleExtraPoolingParsers;
			//playground 3d loading
			yield return m_playgroundView.Load(loadParameters, false, false, true, OmgMain.Sequencer);
			// OmgMain.Playground is published only after the load has finished.
			OmgMain.Playground = m_playgroundView;
			loadParameters.extraPoolingParsers -= m_playgroundView.HandleExtraPoolingParsers;
			yield return m_frontGameUI.setInfo(fightInfo, loadParameters);

			// ----- Dofus

			AssetBundleLoadAssetOperation assetLoadOperationX = AssetBundleManager.LoadAssetAsync("Assets/Materials/Egg/popOpeningEgg.mat", typeof(Material));
			{
				yield return assetLoadOperationX;
			}

			// ----- Factories

			operation = boardLoadOp.LoadAssetAsync("Prefabs/BoardCardMovementFactories.prefab", typeof(CardAnimationMovementDictionnary));
			yield return operation;
			OmgMain.CardMovementDictionnary = operation.GetAsset<CardAnimationMovementDictionnary>();

			operation = boardLoadOp.LoadAssetAsync("Prefabs/BoardCellEffectsFactories.prefab");
			yield return operation;
			GameObject boardCellEffectFactoriesInstance = UnityEngine.GameObject.Instantiate(operation.Result) as GameObject;
			OmgMain.BoardCellEffectDictionary = boardCellEffectFactoriesInstance.GetComponentInChildren<BoardCellEffectDictionary>();

			//Factory for board avatar menu
			operation = boardLoadOp.LoadAssetAsync("Prefabs/BoardAvatarHoverMenu.prefab");
			yield return operation;
			GameObject boardAvatarHover = UnityEngine.GameObject.Instantiate(operation.Result) as GameObject;
			OmgMain.DofusDictionary = boardAvatarHover.GetComponent<DofusDictionary>();

			// ----- Audio

			AudioManager audioManager = OmgMain.AudioManager;
			// All audio steps are skipped when there is no initialized audio manager.
			if (null != audioManager && audioManager.initialized)
			{
				// Environment banks are swapped for fight and summon banks, with each load polled
				// to completion before the next one starts.
				audioManager.UnloadBanks(AudioConfiguration.Category.Environment);
				{
					AudioManager.AsyncBankLoadOperation bankLoadOp = audioManager.LoadBanks(AudioConfiguration.Category.Fight);
					while (!bankLoadOp.isDone) yield return null;
				}
				{
					AudioManager.AsyncBankLoadOperation bankLoadOp = audioManager.LoadBanks(AudioConfiguration.Category.Summon);
					while (!bankLoadOp.isDone) yield return null;
				}
				{
					Dictionary<string, AudioConfiguration.Category> dictionary = new Dictionary<string, AudioConfiguration.Category>();
					God allied = fightInfo.Allied.God;
					// Against the AI, the opponent key uses the allied god, so both keys share the
					// god name and differ only in prefix. For example, allied god X against the AI
					// gives the keys allyPrefix+X and opponentPrefix+X.
					God opponent = fightInfo.OpponentIsIA ? allied : fightInfo.Opponent.God;

					// The prefix comes from the player's index and an allied flag, which is true
					// for the player and false for the opponent.
					string prefix = FightConfiguration.GetAudioPrefix(fightInfo.Allied.Index, true);
					dictionary.Add(prefix + allied.ToString(), AudioConfiguration.Category.God);

					prefix = FightConfiguration.GetAudioPrefix(fightInfo.Opponent.Index, false);
					dictionary.Add(prefix + opponent.ToString(), AudioConfiguration.Category.God);

					// For each god key, the God bank category is requested under the fight audio
					// group, and that key's events are loaded and awaited.
					foreach (KeyValuePair<string, AudioConfiguration.Category> banksToLoad in dictionary)
					{
						string key = banksToLoad.Key;
						AudioConfiguration.Category category = banksToLoad.Value;
						if (key != null)
						{
							AudioManager.AsyncBankLoadOperation bankLoadOp = audioManager.LoadBanks(category,AudioConfiguration.AssetBundlesMode.Auto, FightConfiguration.FightAudioGroup);
							yield return audioManager.LoadEvents(key);
						}
					}
				}
			}

			yield break;
		}

		/// <summary>
		/// Undoes LoadFight and PrepareFight. Every step checks its field for null, so it also
		/// works when loading never started or stopped halfway.
		/// </summary>
		protected virtual IEnumerator UnloadFight(bool transition)
		{
			// Dispose covers the case where the game was never created and the frame is still
			// waiting.
			Dispose(ref m_prepareGameFrame);

			// A PrepareFight that is still running is cancelled before its objects are torn down.
			if (m_prepareFightCoroutine != null)
			{
				m_prepareFightCoroutine.Cancel();
				m_prepareFightCoroutine = null;
			}

			UICreator uiCreator = UICreator.Instance;

			// Unload UI

			uiCreator.UnloadUI(ResourcesLoader.UIMenu.FrontGameUI);
			uiCreator.UnloadUI(ResourcesLoader.UIMenu.VictoryUI);
			uiCreator.UnloadUI(ResourcesLoader.UIMenu.DefeatUI);
			uiCreator.UnloadUI(ResourcesLoader.UIMenu.MatchDrawUI);
			uiCreator.UnloadUI(ResourcesLoader.UIMenu.RewardUI);
			uiCreator.UnloadUI(ResourcesLoader.UIMenu.EndGameQuests);


			// Clear factories

			OmgMain.FrontGameUI = null;
			// The global factories are cleared so nothing keeps using the previous match's assets.
			OmgMain.CardScriptDictionary = null;
			OmgMain.FightObjectScriptDictionary = null;
			OmgMain.BoardCellEffectDictionary = null;
			OmgMain.CardMovementDictionnary = null;
			OmgMain.DofusDictionary = null;

			if (m_tooltipFactory != null)
			{
				UnityEngine.Object.Destroy(m_tooltipFactory.gameObject);
				m_tooltipFactory = null;
			}

			if (m_playgroundView != null)
			{

				UnityEngine.Object.Destroy(m_playgroundView.gameObject);
				m_playgroundView = null;
			}

			// The board goes with the fight, so that the next fight's playground finds its own.
			if (m_boardInstance != null)
			{
				UnityEngine.Object.Destroy(m_boardInstance);
				m_boardInstance = null;
			}

			if (m_fightStateMachine != null)
			{
				// Terminated and awaited before the OmgMain fight info and the prefab factory are
				// cleared.
				yield return m_fightStateMachine.Terminate(transition);
				m_fightStateMachine = null;
			}

			OmgMain.ClearFightInfo();
			OmgMain.MatchPrefabsFactory = null;

			// Unload AssetBundle
			AssetBundleManager.UnloadAssetBundle("factories/match_prefab_factories", false, true);

			// Reset Main UI & Camera
			if (GameSingleton.HasInstance)
			{
				// Tutorial fights leave the game menu as it is. Every other fight switches it back
				// to the menu layout.
				if (null != GameSingleton.Instance.CanvasUITop && !(this is TutoFightState))
				{
					// Open main menu UI
					GameMenuUI gameMenuUI = uiCreator.GameMenu;
					if (gameMenuUI != null)
					{
						gameMenuUI.setState(GameMenuUI.State.Menu);
					}
				}
			
				// The board camera is turned off, and the UI camera clears to a solid color again
				// now that no board is rendered.
				GameSingleton.Instance.CameraBoard.gameObject.SetActive(false);
				GameSingleton.Instance.CameraUI.clearFlags = CameraClearFlags.SolidColor;
			}


			// Unload AssetBundles
			AudioManager audioManager = OmgMain.AudioManager;
			// The fight-related bank categories are unloaded, and the menu banks are loaded and
			// awaited before the unload finishes.
			if (null != audioManager && audioManager.initialized)
			{

				{
					// Music
					audioManager.UnloadBanks(AudioConfiguration.Category.Environment);
				}
				{
					// Sound
					audioManager.UnloadBanks(AudioConfiguration.Category.Summon);
				}
				{
					// Gods
					audioManager.UnloadBanks(AudioConfiguration.Category.God);
				}
				{
					// Fights
					audioManager.UnloadBanks(AudioConfiguration.Category.Fight);
				}
				{
					// Menus
				AudioManager.AsyncBankLoadOperation bankLoadOp = audioManager.LoadBanks(AudioConfiguration.Category.Menu);
				while (!bankLoadOp.isDone) yield return null;
				}
			}

			// Card model definitions are unloaded for every trading card, unless the bundle
			// manager runs in simulation mode.
			if (!AssetBundleManager.simulationMode)
			{
				foreach (TradingCardAsset asset in GameSingleton.Instance.AllTradingCards)
				{
					asset.CardDataAsset.UnloadModelDefinition();
				}
			}

			TintedSpriteMeshManager.Cleanup();

			// A final sweep once all the references above are dropped. InMatch is lowered only
			// after it.
			yield return Resources.UnloadUnusedAssets();

			MemoryManager.InMatch = false;
		}

		/// <summary>
		/// Adds the nested machine as a component on this state's object, and its OnTerminated
		/// callback captures fightInfo to choose the next main state. With a reconnection message,
		/// the machine starts in PrepareToLoadRunningGameFightState and the message is handed to
		/// that state after Goto, since CurrentState only holds it then. Without one, it starts in
		/// PrepareFightState.
		/// </summary>
		protected virtual IFightStateMachine CreateFightStateMachine(FightInfo fightInfo)
		{
			FightStateMachine fightStateMachine = gameObject.AddComponent<FightStateMachine>();

			fightStateMachine.OnTerminated += () => ReturnToPreviousFightState(fightInfo);

			if (fightInfo != null && fightInfo.RecoMessage != null)
			{
				fightStateMachine.Goto<PrepareToLoadRunningGameFightState>();
				(fightStateMachine.CurrentState as PrepareToLoadRunningGameFightState).ReconnectionMessage = fightInfo.RecoMessage;
			}
			else
			{
				fightStateMachine.Goto<PrepareFightState>();
			}

			return fightStateMachine;
		}

		/// <summary>
		/// TOURNAMENT games go back to TournamentState, and every other game type goes to
		/// MatchMakingState.
		/// </summary>
		private void ReturnToPreviousFightState(FightInfo fightInfo)
		{
			switch (fightInfo.FightConfig.GameType)
			{
				case Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.TOURNAMENT:
					Goto<TournamentState>();
					break;
				default:
					Goto<MatchMakingState>();
					break;
			}
		}

		/// <summary>
		/// Game event logic is cancelled first, before any view it drives is unloaded. With a
		/// transition, a loading overlay covers the unload, padded by half a second on each side.
		/// Without one, the unload runs directly and any leftover versus or front UI is closed. In
		/// both cases the board sync state from Enter is cleared.
		/// </summary>
		protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState)
		{


			yield return GameEventLogicExecutor.Cancel();

			if (transition)
			{
				// Filer le UI

				UICreator uiCreator = UICreator.Instance;

				yield return uiCreator.CreateUIAsync<AnimatedMenu>(ResourcesLoader.UIMenu.EndFightLoadingUI, UICreator.CanvasLevel.Top);

				AnimatedMenu ui = uiCreator.GetUI<AnimatedMenu>(ResourcesLoader.UIMenu.EndFightLoadingUI);
				yield return StartCoroutine(ui.OpenCoroutine());

				yield return new WaitForSeconds(0.5f);

				yield return StartCoroutine(UnloadFight(transition));

				yield return new WaitForSeconds(0.5f);

				yield return StartCoroutine(ui.CloseCoroutine());
				uiCreator.UnloadUI(ResourcesLoader.UIMenu.EndFightLoadingUI);
			}
			else
			{
				// Yielded here as a nested enumerator, whereas the transition branch starts it
				// with StartCoroutine.
				yield return UnloadFight(transition);

				// After UnloadFight, the versus UI remains only when PrepareFight was cancelled
				// before it unloaded that UI itself.
				if (m_waitVersusUI != null)
				{
					yield return CloseUI(m_waitVersusUI, transition);
					m_waitVersusUI = null;
				}

				if (m_frontGameUI != null)
				{
					UICreator.Instance.UnloadUI(m_frontGameUI);
					m_frontGameUI = null;
				}
			}
			OmgMain.BoardSynchronizedState = null;
		}

		/// <summary>
		/// Soft reconnection is offered only while the nested machine is in one of the four turn or
		/// movement phase states. Before the machine exists, or in any other state, the client
		/// returns to login.
		/// </summary>
		public DisconnectionStrategy GetReconnectionStrategy()
		{		
				if (FightStateMachine != null && FightStateMachine.CurrentState != null)
			{
				if (FightStateMachine.CurrentState is OpponentMovementPhaseState || FightStateMachine.CurrentState is MyMovementPhaseState || FightStateMachine.CurrentState is OpponentTurnFightState || FightStateMachine.CurrentState is MyTurnFightState)
				{
					return DisconnectionStrategy.SoftReconnection;
				}
			}

			return DisconnectionStrategy.ReturnToLogin;
		}

		public void OnSessionSuccessfullyCreated(SessionCreationResult message)
		{
			// A soft resume is sent only when the session reports a reconnection tagged Match or
			// MatchSoft. It carries the fight frame's last game event id so play resumes from
			// there. Any other session restarts through InitializationState.
			if (message.HasReconnection && message.Reconnection)
			{
				if (message.ReconnectionTagsList.Contains("Match") || message.ReconnectionTagsList.Contains("MatchSoft"))
				{
					Pelnerix.OMG.Games.GamesCreationPublicProtocol.RecoInMatchSoftCmd recoInMatchSoftCmd = Pelnerix.OMG.Games.GamesCreationPublicProtocol.RecoInMatchSoftCmd.CreateBuilder().SetLastEventRecieved(m_fightStateMachine.FightFrame.LastGameEventId).Build();
					OmgMain.Connection.Send(recoInMatchSoftCmd, OmgServerConnection.GAME_SERVICE_ID, true);
					return;
				}
			}

			Goto<InitializationState>();
		}

		/// <summary>
		/// Builds the quick chat only against a human opponent and only when not spectating. It
		/// then moves the chat under the front UI's fast chat parent and resets its transform, so
		/// OmgMain.FrontGameUI must already be loaded.
		/// </summary>
		public static IEnumerator CreateFastChatUI(bool activated)
		{
			//Animation activation for fastChat create
			if (OmgMain.FightInfo != null && !OmgMain.FightInfo.OpponentIsIA && !OmgMain.FightInfo.IsSpectator)
			{
				UICreator uicreator = UICreator.Instance;

				yield return uicreator.CreateUIAsync<FastChatUI>(ResourcesLoader.UIMenu.FastChatUI, UICreator.CanvasLevel.Standard, activated);

				FastChatUI ui = uicreator.GetUI<FastChatUI>(ResourcesLoader.UIMenu.FastChatUI);
				ui.transform.SetParent(OmgMain.FrontGameUI.FastChatParent);
				ui.transform.Reset();
			}
		}
	}
}
