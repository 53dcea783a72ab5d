/*
 * Runs the deck editor screen as a main-menu state. Enter loads the collection menu, creates the
 * card collection window, keeps a snapshot of the profile's edit deck and gives the window its own
 * copy, then wires UI and profile events before opening the window. Edits stay in the window until
 * a save. A save sends a command through the profile synchro frame, and the pending navigation
 * held in onFinished runs only when the profile reports a deck list update. Leaving by a tab or by
 * return compares the window's deck with the snapshot and may ask to save first. Buy, sell and XP
 * purchases are sent as commands, profile change events refresh the window, and a tutorial section
 * shows tooltips as cards are added to the deck.
 */
using System;
using System.Collections;
using Pelnerix.Core;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Core.FSM;
using Assets.Code.Game.Main.TutoStates;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Main
{
    /// <summary>
    /// MainState used to create, edit or view decks.
    /// This state is exclusively used when the player come for the deck collection/edition menu.
    /// </summary>
    public class DeckBuildingState : BaseCollectionState
    {
        /// <summary>
        /// Card collection window created in Enter. Every handler below dereferences it, so
        /// Terminate detaches the handlers before closing the window and setting this to null.
        /// </summary>
        private CardCollectionWindowUI m_cardUI;
        /// <summary>
        /// Navigation to run once leaving is allowed. Each navigation handler sets it. It is then
        /// invoked directly, from a popup button, or from onDeckUpdate after a save is confirmed,
        /// and Terminate clears it.
        /// </summary>
        private Action onFinished;
        /// <summary>
        /// Edit deck content as it was on Enter. askForSaving compares it with the window's deck to
        /// decide whether any prompt is needed.
        /// </summary>
        private Deck m_originalDeck;

        // For tuto
        private int m_cardsInDeck;

        /// <summary>
        /// Tutorial stage from 0 to 4, and OnCardAddedToDeck checks a different card-count
        /// threshold at each stage. m_cardsInDeck above is the number of cards added minus the
        /// number removed since TutoDeck began.
        /// </summary>
        private int m_deckTutoStep;

        public DeckBuildingState() { }

        public override IEnumerator Enter()
        {
            yield return base.Enter();

            yield return LoadCollectionMenu(1);

            UICreator uiCreator = UICreator.Instance;
            yield return uiCreator.CreateUIAsync<CardCollectionWindowUI>(
                ResourcesLoader.UIMenu.CardCollectionUI,
                UICreator.CanvasLevel.Standard, false);

            // Keep track of the original deck
            m_originalDeck = OmgMain.PlayerProfile.EditDeck.Copy();

            m_cardUI = uiCreator.GetUI<CardCollectionWindowUI>(ResourcesLoader.UIMenu.CardCollectionUI);

            // The window gets its own Copy() of the edit deck, separate from the snapshot taken
            // just above. askForSaving reads the edited result back through DeckWindow.Deck.
            m_cardUI.Init(OmgMain.PlayerProfile.EditDeck.Copy());
            m_cardUI.WaitForCardList = true;

            // Handlers are attached before the asset wait, so profile updates that arrive while
            // the window loads already reach it.
            RegisterUIEvents();
            RegisterEvents();

            yield return new WaitUIAssetLoadedRoutine().Execute(m_cardUI.gameObject);

            // Fills the window once its assets are loaded. Later collection changes arrive through
            // OnCardCollectionUpdate.
            updateCardList();
            Tutorial();

            // Waits one frame before opening the window and the collection menu.
            yield return null;

            m_cardUI.Open();
            OpenCollectionMenuUI();
        }

        protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState)
        {
            yield return base.Terminate(transition, nextState);

            // Handlers are detached before the window is closed and nulled, because each of them
            // dereferences m_cardUI.
            UnregisterEvents();
            UnregisterUIEvents();

            yield return UnloadCollectionMenu(transition, nextState);

            if (m_cardUI != null)
            {
                yield return CloseUI(m_cardUI, transition);
                m_cardUI = null;
            }

            // Popup callbacks read onFinished when they are clicked, so clearing it here means a
            // popup answered after exit no longer finds the old navigation.
            onFinished = null;

            // Tutorial counters return to 0 for the next Enter.
            m_cardsInDeck = 0;
            m_deckTutoStep = 0;
        }

        /// <summary>
        /// Every subscription here has a matching removal in UnregisterUIEvents. The quest manager
        /// UI may not exist, which is why it goes through the Unity null check.
        /// </summary>
        private void RegisterUIEvents()
        {
            m_cardUI.DeckWindow.OnSave += onSaveDeckClick;

            m_cardUI.OnCardBuy += onCardBuy;
            m_cardUI.OnCardSell += onCardSell;
            m_cardUI.OnEvolutiveCardBuyXp += onBuyEvolutiveCardXp;

            m_cardUI.OnClose += CleanTuto;

            var questManager = UICreator.Instance.GetUI<QuestManagerUI>(ResourcesLoader.UIMenu.QuestManagerUI);
            if (questManager)
            {
                questManager.OnDisplayStarted += OnEvolutiveCardRewardsStarted;
                questManager.OnDisplayFinished += OnEvolutiveCardRewardsFinished;
            }
        }

        private void UnregisterUIEvents()
        {
            // Window handlers are skipped when no window is assigned, but the quest manager part
            // below still runs.
            if (m_cardUI != null)
            {
                m_cardUI.DeckWindow.OnSave -= onSaveDeckClick;

                m_cardUI.OnCardBuy -= onCardBuy;
                m_cardUI.OnCardSell -= onCardSell;
                m_cardUI.OnEvolutiveCardBuyXp -= onBuyEvolutiveCardXp;

                m_cardUI.OnClose -= CleanTuto;
            }

            var questManager = UICreator.Instance.GetUI<QuestManagerUI>(ResourcesLoader.UIMenu.QuestManagerUI);
            if (questManager)
            {
                questManager.OnDisplayStarted -= OnEvolutiveCardRewardsStarted;
                questManager.OnDisplayFinished -= OnEvolutiveCardRewardsFinished;
            }
        }

        /// <summary>
        /// Profile events are paired one for one with the removals in UnregisterEvents.
        /// </summary>
        private void RegisterEvents()
        {
            OmgMain.PlayerProfile.OnDeckListUpdate += onDeckUpdate;
            OmgMain.PlayerProfile.OnErrorOnRemovingCustomDeck += onErrorOnRemovingDeck;
            OmgMain.PlayerProfile.OnErrorOnSavingCustomDeck += onErrorOnSavingDeck;
            // RefreshLastSelectedDeck detaches itself on its first call, so only the first custom
            // deck added during this state is recorded.
            OmgMain.PlayerProfile.OnCustomDeckAdded += RefreshLastSelectedDeck;
            OmgMain.PlayerProfile.OnCardCollectionUpdate += updateCardList;
            OmgMain.PlayerProfile.OnFragmentsUpdate += updateFragments;
            OmgMain.PlayerProfile.OnEvolutiveCardCollectionUpdate += onEvolutiveCardCollectionUpdate;
        }

        private void UnregisterEvents()
        {
            OmgMain.PlayerProfile.OnDeckListUpdate -= onDeckUpdate;
            OmgMain.PlayerProfile.OnErrorOnRemovingCustomDeck -= onErrorOnRemovingDeck;
            OmgMain.PlayerProfile.OnErrorOnSavingCustomDeck -= onErrorOnSavingDeck;
            OmgMain.PlayerProfile.OnCustomDeckAdded -= RefreshLastSelectedDeck;
            OmgMain.PlayerProfile.OnCardCollectionUpdate -= updateCardList;
            OmgMain.PlayerProfile.OnFragmentsUpdate -= updateFragments;
            OmgMain.PlayerProfile.OnEvolutiveCardCollectionUpdate -= onEvolutiveCardCollectionUpdate;
        }

        /// <summary>
        /// The modifications argument is not read, and the window works out the XP changes itself.
        /// </summary>
        private void onEvolutiveCardCollectionUpdate(EvolutiveCardsModifications modifications)
        {
            m_cardUI.OnXpModifications();
        }

        /// <summary>
        /// Card level-up in the window is locked while the quest manager plays its reward display,
        /// and OnEvolutiveCardRewardsFinished releases it.
        /// </summary>
        private void OnEvolutiveCardRewardsStarted()
        {
            m_cardUI.LockCardLevelUpCard = true;
        }

        private void OnEvolutiveCardRewardsFinished()
        {
            m_cardUI.LockCardLevelUpCard = false;
        }

        /// <summary>
        /// Sends one save at a time. While WaitForDeckSaved is set, further calls return without
        /// sending anything. onDeckUpdate clears the flag and then runs onFinished.
        /// </summary>
        private void saveDeck(Deck d)
        {
            if (m_cardUI.WaitForDeckSaved)
            {
                return;
            }

            // A null or empty name is replaced with the localized default before the command is
            // sent.
            if (string.IsNullOrEmpty(d.Name))
            {
                d.Name = GameSingleton.GetText(i18nTextKey.DECK_NAME_DEFAULT);
            }

            OmgMain.PlayerProfileSynchroFrame.saveDeckCmd(d);
            m_cardUI.WaitForDeckSaved = true;
        }

        /// <summary>
        /// Any deck list update while a save is pending counts as the confirmation. Updates that
        /// arrive with no save pending are ignored.
        /// </summary>
        private void onDeckUpdate()
        {
            if (m_cardUI.WaitForDeckSaved)
            {
                m_cardUI.WaitForDeckSaved = false;
                onFinished.SafeInvoke();
            }
        }

        /// <summary>
        /// Shows an alert that closes on OK. This method does not touch WaitForDeckSaved or
        /// onFinished.
        /// </summary>
        private void onErrorOnSavingDeck()
        {
            var popup = PopupInfoUI.DisplayAlert(
                GameSingleton.GetText(i18nTextKey.DECK_ERROR_SAVING_TITLE),
                GameSingleton.GetText(i18nTextKey.DECK_ERROR_ON_SAVING),
                GameSingleton.GetText(i18nTextKey.OK));

            popup.setOnOkAction(() =>
            {
                popup.Close();
            });
        }

        private void onErrorOnRemovingDeck()
        {
            var popup = PopupInfoUI.DisplayAlert(
                GameSingleton.GetText(i18nTextKey.DECK_ERROR_DELETING_TITLE),
                GameSingleton.GetText(i18nTextKey.DECK_ERROR_ON_DELETING),
                GameSingleton.GetText(i18nTextKey.OK));

            popup.setOnOkAction(() =>
            {
                popup.Close();
            });
        }

        /// <summary>
        /// Stores the added deck as the last selected one and pushes the preferences to the server
        /// over the main connection.
        /// </summary>
        private void RefreshLastSelectedDeck(Deck last)
        {
            OmgMain.PlayerProfile.OnCustomDeckAdded -= RefreshLastSelectedDeck;

            PlayerPreferences.SetLastSelectedDeck(last);
            PlayerPreferences.SaveOnServer(OmgMain.Connection);
        }

        /// <summary>
        /// Passes both the owned trading cards and the profile's card list to the window.
        /// </summary>
        private void updateCardList()
        {
            m_cardUI.SetCards(OmgMain.PlayerProfile.OwnedTradingCards, OmgMain.PlayerProfile.Cards);
        }

        /// <summary>
        /// The save button leaves the editor through the base return action, but only after
        /// onDeckUpdate confirms the save.
        /// </summary>
        private void onSaveDeckClick(Deck d)
        {
            onFinished = delegate()
            {
                base.onReturnClick();
            };

            saveDeck(d);
        }

        /// <summary>
        /// Empty override: choosing the deck tab while already editing does nothing and does not
        /// call the base handler.
        /// </summary>
        protected override void onDeckMenuSelected()
        {
        }

        /// <summary>
        /// Tab switches and return follow one pattern. The base action is stored as the
        /// continuation, and askForSaving decides when, or whether, it runs.
        /// </summary>
        protected override void onCardMenuSelected()
        {
            onFinished = delegate()
            {
                base.onCardMenuSelected();
            };

            askForSaving();
        }

        protected override void onOfferingMenuSelected()
        {
            onFinished = delegate()
            {
                base.onOfferingMenuSelected();
            };

            askForSaving();
        }

        protected override void onReturnClick()
        {
            onFinished = delegate()
            {
                base.onReturnClick();
            };

            askForSaving();
        }

        private void askForSaving()
        {
            // Unchanged content skips every prompt and runs the continuation at once.
            bool contentIsIdentical = Deck.ContentEquals(m_originalDeck, m_cardUI.DeckWindow.Deck);

            if (contentIsIdentical)
            {
                onFinished.SafeInvoke();
                return;
            }

            // For too many cards, the popup offers leaving without saving (Yes) or staying (No),
            // with no save path. A valid or short deck is offered saving (Yes) or discarding (No).
            // Any other validity value shows nothing and leaves the continuation unrun.
            var validity = DeckValidator.IsDeckValid(m_cardUI.DeckWindow.Deck);
            switch (validity)
            {
                case DeckValidator.DeckValidity.ToMuchCards:
                    {
                        var popup = PopupInfoUI.DisplayWarning(
                            GameSingleton.GetText(i18nTextKey.DECK_WARNING_TITLE_SAVE),
                            GameSingleton.GetText(i18nTextKey.DECK_WARNING_CANNOT_SAVE_BEFORE_QUIT_TO_MUCH_CARD),
                            string.Empty,
                            GameSingleton.GetText(i18nTextKey.UI_YES),
                            GameSingleton.GetText(i18nTextKey.UI_NO)
                        );

                        popup.setOnYesAction(() =>
                        {
                            onFinished.SafeInvoke();
                            popup.Close();
                        });

                        popup.setOnNoAction(() =>
                        {
                            // Staying puts the collection menu back on the Deck tab, since a tab
                            // click may have started this prompt.
                            m_collectionMenuUI.setTabIndex((int) CollectionMenuUI.MenuType.Deck);
                            popup.Close();
                        });
                    }
                    break;
                case DeckValidator.DeckValidity.Valid:
                case DeckValidator.DeckValidity.NotEnoughcards:
                    {
                        var popup = PopupInfoUI.DisplayWarning(
                            GameSingleton.GetText(i18nTextKey.DECK_WARNING_TITLE_SAVE),
                            GameSingleton.GetText(i18nTextKey.DECK_WARNING_SAVING_BEFORE_QUIT),
                            string.Empty,
                            GameSingleton.GetText(i18nTextKey.UI_YES),
                            GameSingleton.GetText(i18nTextKey.UI_NO)
                        );

                        popup.setOnYesAction(() =>
                        {
                            // Saving defers the continuation: saveDeck sends the command, and
                            // onDeckUpdate later runs onFinished.
                            saveDeck(m_cardUI.DeckWindow.Deck);
                            popup.Close();
                        });

                        popup.setOnNoAction(() =>
                        {
                            // Discarding closes the popup and leaves at once. The edits in the
                            // window are not sent.
                            popup.Close();
                            onFinished.SafeInvoke();
                        });
                    }
                    break;
            }
        }

        #region Tuto

        private void Tutorial()
        {
        }

        /// <summary>
        /// Polls each frame until the window is open, resets the counters and subscribes to deck
        /// add, remove and save. It then shows the first tooltip, whose callback filters to the
        /// deck god's creatures.
        /// </summary>
        private IEnumerator TutoDeck()
        {
            while (!m_cardUI.IsOpen)
            {
                yield return null;
            }

            m_cardsInDeck = 0;
            m_deckTutoStep = 0;
            m_cardUI.OnCardAddedToDeck += OnCardAddedToDeck;
            m_cardUI.OnCardRemovedFromDeck += OnCardRemovedFromDeck;
            m_cardUI.DeckWindow.OnSave += OnTutoDeckSave;

            TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DECK_GOD_CARDS),
                m_cardUI.GetComponent<RectTransform>(), new Vector2(0.5f, 0.5f), new Vector2(0.0f, 0.0f),
                true, FilterGodCards);
        }

        private void FilterGodCards()
        {
            StartCoroutine(FilterGodCardsCoroutine());
        }

        /// <summary>
        /// Highlights the god, creature and spell filter buttons, waits half a second, then shows
        /// only the deck god's creatures with spells hidden.
        /// </summary>
        private IEnumerator FilterGodCardsCoroutine()
        {
            m_cardUI.HighlightGod();
            m_cardUI.HighlightCreatures();
            m_cardUI.HighlightSpells();
            yield return new WaitForSeconds(0.5f);

            m_cardUI.FilterGod(m_cardUI.DeckWindow.Deck.God);
            m_cardUI.FilterCreature(true);
            m_cardUI.FilterSpell(false);
        }

        private void FilterSpellCards()
        {
            StartCoroutine(FilterSpellCardsCoroutine());
        }

        /// <summary>
        /// Same sequence as FilterGodCardsCoroutine, but with creatures hidden and spells shown.
        /// </summary>
        private IEnumerator FilterSpellCardsCoroutine()
        {
            m_cardUI.HighlightGod();
            m_cardUI.HighlightCreatures();
            m_cardUI.HighlightSpells();
            yield return new WaitForSeconds(0.5f);

            m_cardUI.FilterGod(m_cardUI.DeckWindow.Deck.God);
            m_cardUI.FilterCreature(false);
            m_cardUI.FilterSpell(true);
        }

        private void FilterNeutralCards()
        {
            StartCoroutine(FilterNeutralCardsCoroutine());
        }

        /// <summary>
        /// Filters to God.None with creatures shown. The spell filter is not set here, so it keeps
        /// the value left by the previous step.
        /// </summary>
        private IEnumerator FilterNeutralCardsCoroutine()
        {
            m_cardUI.HighlightGod();
            m_cardUI.HighlightCreatures();
            yield return new WaitForSeconds(0.5f);

            m_cardUI.FilterGod(God.None);
            m_cardUI.FilterCreature(true);
        }

        /// <summary>
        /// Restores the default god filter with both creatures and spells shown.
        /// </summary>
        private void ResetFilters()
        {
            m_cardUI.FilterDefaultGod();
            m_cardUI.FilterCreature(true);
            m_cardUI.FilterSpell(true);
        }

        /// <summary>
        /// The count is net of removals, so removing cards can delay a step, and each add moves at
        /// most one stage. The thresholds are 5, 15, 20, 25 and 45 cards for stages 0 to 4. For
        /// example, at stage 0 the fifth add shows the spell tooltip and sets stage 1, and the next
        /// tooltip waits until the count reaches 15.
        /// </summary>
        private void OnCardAddedToDeck(TradingCardAsset card)
        {
            m_cardsInDeck++;
            switch (m_deckTutoStep)
            {
                case 0:
                    if (m_cardsInDeck < 5)
                    {
                        return;
                    }
                    TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DECK_SPELL_CARDS),
                        m_cardUI.GetComponent<RectTransform>(), new Vector2(0.5f, 0.5f), new Vector2(0.0f, 0.0f),
                        true, FilterSpellCards);
                    m_deckTutoStep = 1;
                    break;
                case 1:
                    if (m_cardsInDeck < 15)
                    {
                        return;
                    }
                    TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DECK_LOW_CARDS),
                                          m_cardUI.GetComponent<RectTransform>(), new Vector2(0.5f, 0.5f), new Vector2(0.0f, 0.0f),
                                          true, FilterNeutralCards);
                    m_deckTutoStep = 2;
                    break;
                case 2:
                    if (m_cardsInDeck < 20)
                    {
                        return;
                    }
                    TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DECK_BIG_CARDS),
                                          m_cardUI.GetComponent<RectTransform>(), new Vector2(0.5f, 0.5f), new Vector2(0.0f, 0.0f),
                                          true, FilterNeutralCards);
                    m_deckTutoStep = 3;
                    break;
                case 3:
                    if (m_cardsInDeck < 25)
                    {
                        return;
                    }
                    StartCoroutine(TutoDisplayCurve());
                    m_deckTutoStep = 4;
                    break;
                // Stage 4 never advances, so every add at 45 or more cards shows the end tooltip
                // again, pointing at the save button.
                case 4:
                    if (m_cardsInDeck < 45)
                    {
                        return;
                    }
                    m_cardUI.DeckWindow.ManaCurve.Curve.gameObject.SetActive(true);
                    TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DECK_END),
                        m_cardUI.DeckWindow.SaveButton.GetComponent<RectTransform>(), new Vector2(0.0f, 0.5f),
                        new Vector2(0.0f, 0.0f));
                    break;
            }
        }

        /// <summary>
        /// Highlights the mana curve button and waits half a second. It then activates and displays
        /// the curve, waits another half second, and points a tooltip at the curve whose callback
        /// resets the filters.
        /// </summary>
        private IEnumerator TutoDisplayCurve()
        {
            m_cardUI.HighlightManaCurveButton();
            yield return new WaitForSeconds(0.5f);

            var manaCurve = m_cardUI.DeckWindow.ManaCurve;
            manaCurve.Curve.gameObject.SetActive(true);
            m_cardUI.DeckWindow.DisplayManaCurve(true);
            yield return new WaitForSeconds(0.5f);

            TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DECK_FOLLOW_CURVE),
                                  manaCurve.GetComponent<RectTransform>(), new Vector2(0.0f, 0.5f), new Vector2(0.0f, 0.0f),
                                  true, ResetFilters);
        }

        private void OnCardRemovedFromDeck(TradingCardAsset card)
        {
            m_cardsInDeck--;
        }

        /// <summary>
        /// A save during the tutorial unlocks the CollectionDeck block and detaches the tutorial
        /// handlers. onSaveDeckClick, which is also on OnSave, still handles the save itself.
        /// </summary>
        private void OnTutoDeckSave(Deck obj)
        {
            TutoHelper.UnlockTutoBlock(TutorialBlock.CollectionDeck);
            CleanTuto();
        }

        /// <summary>
        /// Also runs when the window closes. It closes any current tooltip and detaches the three
        /// tutorial handlers added in TutoDeck.
        /// </summary>
        private void CleanTuto()
        {
            TutoTooltipUI.CloseCurrent();

            m_cardUI.OnCardAddedToDeck -= OnCardAddedToDeck;
            m_cardUI.OnCardRemovedFromDeck -= OnCardRemovedFromDeck;
            m_cardUI.DeckWindow.OnSave -= OnTutoDeckSave;
        }
        #endregion

        /// <summary>
        /// The arguments are not used, and the window refreshes its fragment display itself.
        /// </summary>
        private void updateFragments(uint fragments, uint previous, bool fromReward)
        {
            m_cardUI.UpdateFragments();
        }

        /// <summary>
        /// Buying, selling and XP purchases only send commands. Nothing here updates the window;
        /// refreshes come from the profile events wired in RegisterEvents.
        /// </summary>
        private void onCardBuy(TradingCard card)
        {
            OmgMain.PlayerProfileSynchroFrame.createBuyCardCmd(card);
        }

        private void onCardSell(TradingCard card)
        {
            OmgMain.PlayerProfileSynchroFrame.createSellCardCmd(card);
        }

        private void onBuyEvolutiveCardXp(EvolutiveCardId id)
        {
            OmgMain.PlayerProfileSynchroFrame.createBuyEvolutiveCardXpCmd(id);
        }
    }
}
