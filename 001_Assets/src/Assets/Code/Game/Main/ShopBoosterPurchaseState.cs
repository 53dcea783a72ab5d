/*
 * Runs the booster purchase screen as a shop sub-state. Enter loads and opens the booster UI,
 * wires its buy and open-booster events and several profile events, then may start the shop-cards
 * tutorial. Purchases are checked against the local kamas balance before a buy command is sent. A
 * refusal is raised through the profile's buy-result event, the same path as other buy results.
 * That event also drives the first-booster tutorial. Terminate removes tutorial highlights and
 * handlers before closing the UI.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.ShopPublicProtocol;
using UnityEngine;
using Assets.Code.Game.Main.TutoStates;
using Assets.Code.Game.Main.TutoStates.TutoDsl;
using Assets.Art.UI.NewUI.Code.Common;
using Google.ProtocolBuffers;
using com.pelnerix.omg.data;
using UnityEngine.UI;

namespace Assets.Code.Game.Main
{
	public class ShopBoosterPurchaseState : ShopState.ShopSubState
	{
		private BoosterUI m_ui;

		/// <inheritdoc />
		public override IEnumerator Enter()
		{
			UICreator uiCreator = UICreator.Instance;

			// The UI has to exist before GetUI can return it, and RegisterEvents dereferences
			// m_ui, so the order here matters.
			yield return uiCreator.CreateUIAsync<BoosterUI>(ResourcesLoader.UIMenu.ShopBoosterPurchaseUI);
			m_ui = uiCreator.GetUI<BoosterUI>(ResourcesLoader.UIMenu.ShopBoosterPurchaseUI);
			RegisterEvents();

			yield return null;

			m_ui.UpdateBoosterCount();

			m_ui.Open();

			// This runs after Open because the tutorial coroutine waits for the UI's
			// hasFinishedOpening flag.
			InitUiFromTutorialStep();
		}

		/// <inheritdoc />
		protected override IEnumerator Terminate(bool transition, Pelnerix.Core.Option<ShopState.ShopSubState> nextState)
		{
			// CleanTuto reads m_ui.OpenBoostersButton, so it runs while m_ui is still set; m_ui is
			// cleared only at the end.
			CleanTuto();
			UnregisterEvents();

			if (m_ui != null)
			{
				yield return CloseUI(m_ui, transition);
				m_ui = null;
			}
		}

		#region Event Registry

		private void RegisterEvents()
		{
			m_ui.OnItemBuy += OnItemBuy;
			m_ui.OnOpenBoosters += OnOpenBoosters;

			// The UI and TutoFirstBooster both listen to the buy result. Each result therefore
			// reaches both, including the NOT_ENOUGH_MONEY result built locally in OnItemBuy.
			OmgMain.PlayerProfile.OnBuyItemResult += m_ui.OnBuyItemResult;
			OmgMain.PlayerProfile.OnBuyItemResult += TutoFirstBooster;

			OmgMain.PlayerProfile.OnKamasUpdate += OnKamasUpdate;
			OmgMain.PlayerProfile.OnBoosterCountUpdate += OnBoosterCountUpdate;
		}

		private void UnregisterEvents()
		{
			// Handlers bound to m_ui can only be removed while it exists. Profile handlers that
			// belong to this state are removed in either case.
			if (m_ui != null)
			{
				m_ui.OnItemBuy -= OnItemBuy;
				m_ui.OnOpenBoosters -= OnOpenBoosters;

				OmgMain.PlayerProfile.OnBuyItemResult -= m_ui.OnBuyItemResult;
			}

			OmgMain.PlayerProfile.OnBuyItemResult -= TutoFirstBooster;

			OmgMain.PlayerProfile.OnKamasUpdate -= OnKamasUpdate;
			OmgMain.PlayerProfile.OnBoosterCountUpdate -= OnBoosterCountUpdate;
		}

		#endregion

		#region Tutorial

		private void InitUiFromTutorialStep()
		{
			if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.ShopCards))
			{
				StartCoroutine(TutoShopCards());
			}
		}

		/// <summary>
		/// Polls once per frame until the UI has finished opening. It then shows the tooltip and
		/// marks ShopCards done, so the tooltip is not offered again once the profile reports the
		/// block done.
		/// </summary>
		private IEnumerator TutoShopCards()
		{
			while (!m_ui.hasFinishedOpening)
			{
				yield return null;
			}

			TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_SHOP_CARDS), m_ui.GetComponent<RectTransform>(), new Vector2(0.5f, 0.5F), new Vector2(0, -300), true, null, 2);
			TutoStates.TutoHelper.UnlockTutoBlock(TutorialBlock.ShopCards);
		}


		/// <summary>
		/// Only a successful purchase made while FirstBooster is unfinished highlights the
		/// open-boosters button and points a tooltip at it. CleanTuto is hooked to the button's
		/// click to undo both.
		/// </summary>
		private void TutoFirstBooster(BuyItemResultEvent result)
		{
			if (!result.Success)
			{
				return;
			}


			if (OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.FirstBooster))
			{
				return;
			}

			m_ui.OpenBoostersButton.gameObject.Highlightable(true);
			m_ui.OpenBoostersButton.onClick.AddListener(CleanTuto);


			TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_OPEN_YOUR_FIRST_BOOSTER), m_ui.OpenBoostersButton.GetComponent<RectTransform>(), new Vector2(1f, 0.5f), Vector2.zero, false, null);
		}

		/// <summary>
		/// Undoes the hook and highlight added by TutoFirstBooster. Removing a listener that was
		/// never added does nothing, which lets Terminate call this in any case.
		/// </summary>
		private void CleanTuto()
		{
			m_ui.OpenBoostersButton.onClick.RemoveListener(CleanTuto);
			m_ui.OpenBoostersButton.gameObject.Highlightable(false);
			// Close any active tooltips
			TutoTooltipUI.CloseCurrent();
		}

		#endregion


		//---------------
		// Frame events
		//---------------
		private void OnKamasUpdate(uint u, uint u1, bool arg3)
		{
			// The event arguments are unused; UpdateKamas refreshes the display on its own.
			m_ui.UpdateKamas();
		}

		private void OnBoosterCountUpdate()
		{
			m_ui.UpdateBoosterCount();
		}

		//---------------
		// UI events
		//---------------
		private void OnOpenBoosters()
		{
			// Setting CurrentState raises ShopModel.OnStateChanged, which ShopState turns into a
			// switch to ShopOpenBoosterState.
			ShopModel.CurrentState = ShopModel.State.OpenBooster;
		}

		/// <summary>
		/// Example: with 150 kamas and an item priced 200, no command is sent. A failed
		/// NOT_ENOUGH_MONEY result is raised locally instead, so listeners handle it like any other
		/// buy result.
		/// </summary>
		private void OnItemBuy(ItemListEvent.Types.Item item, int quantity)
		{
			uint kamas = OmgMain.PlayerProfile.Kamas;
			if (kamas < item.Price)
			{
				Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemResultEvent.Builder builder = BuyItemResultEvent.CreateBuilder();
				builder.SetSuccess(false);
				builder.SetError(BuyItemResultEvent.Types.BuyError.NOT_ENOUGH_MONEY);
				OmgMain.PlayerProfile.OnBuyItemResultEvent(builder.Build());
			}
			else
			{
				ShopEntryId id = (ShopEntryId)item.Id;
				OmgMain.PlayerProfileSynchroFrame.BuyItemCmd(id, quantity);
			}
		}
	}
}
