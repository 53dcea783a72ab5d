using System;
using System.Collections;
using Pelnerix.Core;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Chat;
using Assets.Code.Core.FSM;
using Assets.Code.Game.Main.TutoStates.TutoDsl;
using Assets.Code.Network;
using Assets.Art.UI.NewUI.Code.Common;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Events;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Main
{
	/// <summary>
	/// Holds the states for the shop
	/// </summary>
	public static class ShopModel
	{
		/// <summary>
		/// Shop section shown; Adventure has no sub-state of its own in ShopState.
		/// </summary>
		public enum State
		{
			/// <summary>
			/// State for the booster purchase menu
			/// </summary>
			Booster,
			/// <summary>
			/// State for the adventure purchase menu.
			/// </summary>
			Adventure,
			/// <summary>
			/// State for the open booster menu.
			/// </summary>
			OpenBooster,
		}

		/// <summary>
		/// Static, so the section survives leaving and re-entering the shop.
		/// </summary>
		private static State m_currentState = State.Booster;

		/// <summary>
		/// Action happening when the state of the shop changes
		/// </summary>
		public static event Action<State> OnStateChanged;

		/// <summary>
		/// Actions happening when the user demand to close the shop 
		/// </summary>
		public static event Action OnCloseRequest;

		/// <summary>
		/// Send OnCloseRequest
		/// </summary>
		public static void RequestClose()
		{
			OnCloseRequest.SafeInvoke();
		}

		/// <summary>
		/// The current global state of the shop
		/// </summary>
		public static State CurrentState
		{
			get
			{
				return m_currentState;
			}
			set
			{
				// Setting the same value raises no event, so repeated clicks do not restart a
				// sub-state.
				if (m_currentState == value)
				{
					return;
				}

				m_currentState = value;
				OnStateChanged.SafeInvoke(m_currentState);
			}
		}

		/// <summary>
		/// The Selected(previous) deck 
		/// </summary>
		public static Deck SelectedDeck { get; set; }

		/// <summary>
		/// Read once in ShopState.LoadUI to pick the first section; unlike CurrentState, setting it
		/// raises nothing.
		/// </summary>
		public static ShopModel.State ShopOpenState;
	}

	/// <summary>
	/// State for the shop menu.
	/// </summary>
	public class ShopState : MainStateBehaviour
	{
		/// <summary>
		/// Sub state switch and holder.
		/// </summary>
		/// <seealso cref="Assets.Code.Core.FSM.StateBehaviour{Assets.Code.Game.Main.ShopState.ShopSubState}" />
		public abstract class ShopSubState : StateBehaviour<ShopSubState>
		{
		}

		/// <summary>
		/// Sub state machine for the shop menu.
		/// </summary>
		/// <seealso cref="Assets.Code.Core.FSM.StateMachine{Assets.Code.Game.Main.ShopState.ShopSubState}" />
		[UsedImplicitly]
		public class SubStateMachine : StateMachine<ShopSubState>
		{
		}

		/// <summary>
		/// Override action used on return click
		/// Can be used to set not default action
		/// <example>Popup </example>
		/// </summary>
		public Action OnReturnClickOverride;

		private SubStateMachine m_subStateMachine;
		private ShopUI m_ui;
		private bool m_hideMainMenu;

		/// <inheritdoc />
		public override ChatOccupation ChatOccupation => ChatOccupation.InShop;

		/// <inheritdoc />
		public override IEnumerator Enter()
		{
			// The sub-state machine is created before the UI loads, because LoadUI switches
			// sub-states.
			CreateSubStateMachine();

			UICreator uiCreator = UICreator.Instance;

			yield return uiCreator.CreateUIAsync<ShopUI>(ResourcesLoader.UIMenu.ShopUI);
			m_ui = uiCreator.GetUI<ShopUI>(ResourcesLoader.UIMenu.ShopUI);
			RegisterEvents();
			RegisterUIEvents();

			yield return null;

			LoadUI();
		}

		/// <inheritdoc />
		protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState)
		{
			// UI events are dropped first so no clicks are handled while the UI closes.
			UnregisterUIEvents();

			if (m_ui != null)
			{
				yield return CloseUI(m_ui, transition);
				m_ui = null;
			}

			// Model events stay subscribed until the UI is closed, and are dropped before the
			// sub-states end.
			UnregisterEvents();

			if (m_subStateMachine != null)
			{
				// Sub-states end after the shop UI so their own Terminate can still close their
				// panels.
				yield return m_subStateMachine.Terminate(transition);
				m_subStateMachine = null;
			}
		}

		private void RegisterEvents()
		{
			ShopModel.OnStateChanged += OnStateChanged;
			ShopModel.OnCloseRequest += OnCloseRequest;
		}

		private void UnregisterEvents()
		{
			ShopModel.OnStateChanged -= OnStateChanged;
			ShopModel.OnCloseRequest -= OnCloseRequest;
		}

		private void RegisterUIEvents()
		{
			m_ui.OnReturn += OnReturnClick;
			m_ui.OnBoosterPurchaseSelect += OnBoosterPurchaseSelect;
			m_ui.OnAdventurePurchaseSelect += OnAdventurePurchaseSelect;
		}

		private void UnregisterUIEvents()
		{
			if (m_ui == null)
			{
				return;
			}

			m_ui.OnReturn -= OnReturnClick;
			m_ui.OnBoosterPurchaseSelect -= OnBoosterPurchaseSelect;
			m_ui.OnAdventurePurchaseSelect -= OnAdventurePurchaseSelect;
		}

		#region event

		private void OnCloseRequest()
		{
			Goto<MainMenuState>();
		}

		private void OnStateChanged(ShopModel.State state)
		{
			switch (state)
			{
				case ShopModel.State.Booster:
					GotoSubstate<ShopBoosterPurchaseState>();
					break;
				case ShopModel.State.Adventure:
					// Adventure leaves the current sub-state as it is and only updates the button
					// selection.
					break;
				case ShopModel.State.OpenBooster:
					// Opening boosters is a separate main state, so the whole shop state is left.
					Goto<ShopOpenBoosterState>();
					break;
			}

			// Also runs for OpenBooster after Goto has been requested, so m_ui must still be set
			// here.
			m_ui.SelectButton(state);
		}

		/// <summary>
		/// Called on click an booster purchase button.
		/// </summary>
		private void OnBoosterPurchaseSelect()
		{
			ShopModel.CurrentState = ShopModel.State.Booster;
		}

		/// <summary>
		/// Called on click an adventure purchase button.
		/// </summary>
		private void OnAdventurePurchaseSelect()
		{
			ShopModel.CurrentState = ShopModel.State.Adventure;
		}

		/// <summary>
		/// Called on click on the return button.
		/// </summary>
		private void OnReturnClick()
		{
			// When an override is set, it replaces the default return to the main menu.
			if (OnReturnClickOverride != null)
			{
				OnReturnClickOverride();
				return;
			}
			Goto<MainMenuState>();
		}

		#endregion

		private void LoadUI()
		{
			m_ui.Open();
			// Applies a HideMainMenu call made before the UI existed.
			if (m_hideMainMenu && m_ui != null)
			{
				m_ui.HideMainMenu();
			}


			StartCoroutine(Tutorial());

			// Called directly because CurrentState may already hold this value, and then no change
			// event would fire.
			OnStateChanged(ShopModel.ShopOpenState);
		}

		private void CreateSubStateMachine()
		{
			GameObject go = new GameObject("SubStateMachine");
			go.transform.SetParent(transform, false);
			m_subStateMachine = go.AddComponent<SubStateMachine>();
		}

		private void GotoSubstate<S>() where S : ShopSubState
		{
			// Avoids restarting a sub-state already shown, and so reloading its UI.
			if (m_subStateMachine.CurrentState is S)
			{
				return; // Already in state
			}

			m_subStateMachine.Goto<S>();
		}

		private void TutoShopWithKamas()
		{
			TutoStates.TutoHelper.UnlockTutoBlock(TutorialBlock.ShopWithKama);

			m_ui.BoosterPurchaseButton.Highlightable(true);
		}

		private IEnumerator Tutorial()
		{
			while (!m_ui.hasFinishedOpening)
			{
				yield return null;
			}

			// The hint shows only when the player has at least 200 kamas to spend.
			if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.ShopWithKama) && (OmgMain.PlayerProfile.Kamas >= 200))
			{
				TutoShopWithKamas();
			}
		}

		/// <summary>
		/// Can be called before Enter; the flag is applied later in LoadUI.
		/// </summary>
		public void HideMainMenu()
		{
			m_hideMainMenu = true;
			if (m_ui != null)
			{
				m_ui.HideMainMenu();
			}
		}
	}
}
