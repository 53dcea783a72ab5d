/*
 * Drives the booster-opening screen as a main state. Enter loads the OpenBoosterUI, subscribes to
 * profile and UI events, opens the UI and may start the first-booster tutorial. Clicking a booster
 * sends an open command, and the profile's OnBoosterOpened reply hands the resulting cards to the
 * UI. The UI's card-reveal events drive the first-infinite tutorial. While the opening animation
 * is not idle the quest manager UI stays frozen, and Terminate unfreezes it before closing the UI.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Game.Main.TutoStates;
using Assets.Code.Game.UI.Shop;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Main
{
	public class ShopOpenBoosterState : MainStateBehaviour
	{
		private OpenBoosterUI m_ui;

		/// <summary>
		/// Holds the card highlighted by the first-infinite tutorial. It is set when that tooltip
		/// is shown and cleared by FinishInfiniteTuto.
		/// </summary>
		private CardView m_revealedInifinite;

		/// <inheritdoc />
		public override Chat.ChatOccupation ChatOccupation => Chat.ChatOccupation.InShop;

		/// <inheritdoc />
		public override IEnumerator Enter()
		{
			UICreator uiCreator = UICreator.Instance;

			yield return uiCreator.CreateUIAsync<OpenBoosterUI>(ResourcesLoader.UIMenu.ShopOpenBoostersUI);
			m_ui = uiCreator.GetUI<OpenBoosterUI>(ResourcesLoader.UIMenu.ShopOpenBoostersUI);
			RegisterEvents();
			// Both registrations dereference m_ui, so they must follow GetUI.
			RegisterUIEvents();

			yield return null;

			m_ui.Open();

			InitUiFromTutorialStep();
		}

		/// <inheritdoc />
		protected override IEnumerator Terminate(bool transition, Pelnerix.Core.Option<MainStateBehaviour> nextState)
		{
			UnregisterUIEvents();
			UnregisterEvents();
			// Closes any tutorial tooltip that is still showing, whichever tutorial opened it.
			CleanTuto();

			// Unfreeze quest manager
			QuestManagerUI questManagerUI = UICreator.Instance.GetUI<QuestManagerUI>(ResourcesLoader.UIMenu.QuestManagerUI);

			// This uses Unity's object-to-bool test, which is false when the UI is missing.
			// Leaving during an animation can leave Freezed set to true by
			// OnOpenBoosterStateChange, and this clears it.
			if (questManagerUI)
			{
				questManagerUI.Freezed = false;
			}

			if (m_ui != null)
			{
				yield return CloseUI(m_ui, transition);
				m_ui = null;
			}
		}

		private void RegisterEvents()
		{
			OmgMain.PlayerProfile.OnBoosterCountUpdate += m_ui.UpdateBoosterCount;
			OmgMain.PlayerProfile.OnBoosterOpened += OnBoosterOpened;
		}

		private void UnregisterEvents()
		{
			if (m_ui != null)
			{
				// A handler bound to m_ui can only be detached while m_ui exists.
				OmgMain.PlayerProfile.OnBoosterCountUpdate -= m_ui.UpdateBoosterCount;
			}

			OmgMain.PlayerProfile.OnBoosterOpened -= OnBoosterOpened;
		}

		private void RegisterUIEvents()
		{
			m_ui.onOpenBooster += OnOpenBooster;
			m_ui.onReturn += OnReturn;
			m_ui.onCollection += OnCollection;
			m_ui.onShop += OnShop;
			m_ui.onOpeningComplete += OnOpeningComplete;
			m_ui.onCardRevealed += OnCardRevealed;
			m_ui.onOpenBoosterStateChange += OnOpenBoosterStateChange;
		}

		private void UnregisterUIEvents()
		{
			if (m_ui == null)
			{
				return;
			}

			m_ui.onOpenBooster -= OnOpenBooster;
			m_ui.onReturn -= OnReturn;
			m_ui.onCollection -= OnCollection;
			m_ui.onShop -= OnShop;
			m_ui.onOpeningComplete -= OnOpeningComplete;
			m_ui.onCardRevealed -= OnCardRevealed;
			m_ui.onOpenBoosterStateChange -= OnOpenBoosterStateChange;
		}

		private void InitUiFromTutorialStep()
		{
			// The tutorial starts only while FirstBooster is unfinished and at least one booster
			// is owned. With TotalBoosters at 0 no tooltip appears.
			if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.FirstBooster) && OmgMain.PlayerProfile.TotalBoosters > 0)
			{
				StartCoroutine(TutoFirstBooster());
			}
		}

		private IEnumerator TutoFirstBooster()
		{
			while (!m_ui.hasFinishedOpening)
			{
				yield return null;
			}

			TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_CLICK_ON_YOUR_BOOSTER_TO_OPEN), m_ui.GetBoosterPileContainer(), new Vector2(1f, 0.5f), new Vector2(0, 0), false, null, 1);
			// This subscribes after the tooltip is shown, so the next animation state change
			// closes the tooltip and unsubscribes.
			m_ui.onOpenBoosterStateChange += TutoFirstBoosterClean;
		}

		private void TutoFirstBoosterClean(OpenBoosterAnimationController.OpenBoosterState obj)
		{
			m_ui.onOpenBoosterStateChange -= TutoFirstBoosterClean;
			CleanTuto();
		}

		private void CleanTuto()
		{
			// Close any active tooltips
			TutoTooltipUI.CloseCurrent();
		}

		/// <summary>
		/// Close callback of the infinite-card tooltip. It fades the highlight out over 0.2 seconds
		/// and sets LockDestruction back to false.
		/// </summary>
		private void FinishInfiniteTuto()
		{
			if (m_revealedInifinite != null)
			{
				m_revealedInifinite.TweenHighlightAlpha(0f, 0.2f);
				m_revealedInifinite = null;
			}

			m_ui.LockDestruction = false;
		}

		private void OnCardRevealed(CardView cardView)
		{
			if (OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.FirstInfinite))
			{
				return;
			}

			// Only the first Infinite-rarity card revealed qualifies. The block is unlocked right
			// away, so later reveals return early.
			if (cardView.TradingCard.CardDataAsset.Data.Rarity != CardRarity.Infinite)
			{
				return;
			}

			m_revealedInifinite = cardView;
			m_revealedInifinite.TweenHighlightAlpha(1f, 0.2f);

			TutoHelper.UnlockTutoBlock(TutorialBlock.FirstInfinite);

			// Stays true until FinishInfiniteTuto runs as the tooltip's close callback.
			m_ui.LockDestruction = true;

			// The tooltip anchors to the card's grandparent transform, not to the card itself.
			TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_OPEN_YOUR_FIRST_INFINITE), m_revealedInifinite.transform.parent.parent.GetComponent<RectTransform>(), new Vector2(0.5f, 0f), new Vector2(0, 0), true, FinishInfiniteTuto, 2);
		}

		private void OnBoosterOpened(IList<TradingCardAsset> obj)
		{
			m_ui.DisplayBoosterContent(obj);
		}

		private void OnOpeningComplete()
		{
			// FirstBooster is unlocked when the opening completes, not when it starts. If the
			// player leaves mid-opening, the tutorial can run again on the next entry.
			if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.FirstBooster))
			{
				TutoHelper.UnlockTutoBlock(TutorialBlock.FirstBooster);
			}
		}

		private void OnShop()
		{
			// ShopState.LoadUI reads ShopOpenState to choose its first sub-state, so it must be
			// set before Goto.
			ShopModel.ShopOpenState = ShopModel.State.Booster;
			Goto<ShopState>();
		}

		private void OnCollection()
		{
			CardCollectionState cardCollectionState = StateMachine.Goto<CardCollectionState>();
			cardCollectionState.AddPreviousMenu(GetType());
		}

		private void OnReturn()
		{
			Goto<MainMenuState>();
		}

		private void OnOpenBooster(BoosterId type)
		{
			// Closes any tutorial tooltip before the open command is sent.
			TutoTooltipUI.CloseCurrent();
			OmgMain.PlayerProfileSynchroFrame.OpenBoosterCmd(type);
		}

		private void OnOpenBoosterStateChange(OpenBoosterAnimationController.OpenBoosterState state)
		{
			QuestManagerUI questManagerUI = UICreator.Instance.GetUI<QuestManagerUI>(ResourcesLoader.UIMenu.QuestManagerUI);
			if (questManagerUI == null)
			{
				return;
			}

			// Example: every state other than IDLE freezes the quest UI, and returning to IDLE
			// unfreezes it.
			questManagerUI.Freezed = state != OpenBoosterAnimationController.OpenBoosterState.IDLE;
		}
	}
}
