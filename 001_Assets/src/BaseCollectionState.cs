/*
 * A shared base for collection screens that loads or reuses the collection menu UI, wires its
 * buttons to state changes, and toggles the fragment counter on entry and exit. A list of previous
 * state types acts as a back stack, which GotoCollectionState trims or extends by depth and then
 * hands to the next state, so the collection states share one list. GotoPreviousState pops that
 * stack to choose where the return button leads, unless OnReturnClickOverride is set.
 * LoadCollectionMenu and UnloadCollectionMenu must be called in pairs so handlers are not
 * subscribed twice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Chat;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using UnityEngine;

public class BaseCollectionState : MainStateBehaviour
{
	protected CollectionMenuUI m_collectionMenuUI;
	public Action OnReturnClickOverride;

	private List<Type> m_previousStates = new List<Type>();

	public bool HideCollectionMenu { get; set; }

	protected void OpenCollectionMenuUI()
	{
		m_collectionMenuUI.Open();
	}

	protected RectTransform GetCardButtonTransform()
	{
		return m_collectionMenuUI.GetCardButtonTransform();
	}

	public void AddPreviousMenu(Type type)
	{
		m_previousStates.Add(type);
	}

	public override ChatOccupation ChatOccupation { get { return ChatOccupation.InCollection; } }

	public override IEnumerator Enter()
	{
		if (GameSingleton.Instance.CanvasUITop)
		{
			UICreator.Instance.CurrencyCount.DisplayFragments = OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.FirstFragments);
		}
		yield return null;
	}

	protected override IEnumerator Terminate(bool transition, Pelnerix.Core.Option<MainStateBehaviour> nextState)
	{
		// The fragment counter stays visible between collection states and is hidden when leaving
		// them.
		if ((GameSingleton.Instance.CanvasUITop) && !(nextState.Value is BaseCollectionState))
		{
			UICreator.Instance.CurrencyCount.DisplayFragments = false;
		}
		yield break;
	}

	protected IEnumerator LoadCollectionMenu(int tabIndex)
	{
		UICreator uiCreator = UICreator.Instance;
		m_collectionMenuUI = uiCreator.GetUI<CollectionMenuUI>(ResourcesLoader.UIMenu.CollectionMenuUI);

		if (m_collectionMenuUI == null)
		{
			// Only a newly created menu gets the tab index; a reused menu keeps its current tab.
			yield return uiCreator.CreateUIAsync<CollectionMenuUI>(ResourcesLoader.UIMenu.CollectionMenuUI, UICreator.CanvasLevel.Standard, false, false);
			m_collectionMenuUI = uiCreator.GetUI<CollectionMenuUI>(ResourcesLoader.UIMenu.CollectionMenuUI);
			m_collectionMenuUI.setTabIndex(tabIndex);
		}

		m_collectionMenuUI.OnDeckMenuSelect += onDeckMenuSelected;
		m_collectionMenuUI.OnCardMenuSelect += onCardMenuSelected;
		m_collectionMenuUI.OnOfferingMenuSelect += onOfferingMenuSelected;
		m_collectionMenuUI.OnReturn += onReturnClick;
		m_collectionMenuUI.HideButtons(HideCollectionMenu);
	}

	protected IEnumerator UnloadCollectionMenu(bool transition, Pelnerix.Core.Option<MainStateBehaviour> nextState)
	{
		if (m_collectionMenuUI != null)
		{
			m_collectionMenuUI.OnDeckMenuSelect -= onDeckMenuSelected;
			m_collectionMenuUI.OnCardMenuSelect -= onCardMenuSelected;
			m_collectionMenuUI.OnOfferingMenuSelect -= onOfferingMenuSelected;
			m_collectionMenuUI.OnReturn -= onReturnClick;

			// The menu closes only when leaving the collection screens, and the close coroutine
			// runs on GameSingleton rather than on this terminating state.
			if (nextState.HasValue && !(nextState.Value is BaseCollectionState))
			{
				GameSingleton.Instance.StartCoroutine(CloseUI(m_collectionMenuUI, transition));
			}
		}
		yield break;
	}

	protected virtual void onDeckMenuSelected()
	{
		GotoCollectionState<DeckSelectionState>(0);
	}

	protected virtual void onCardMenuSelected()
	{
		GotoCollectionState<CardCollectionState>(0);
	}

	protected virtual void onOfferingMenuSelected()
	{
		GotoCollectionState<OfferingsState>(0);
	}

	protected virtual void onReturnClick()
	{
		if (OnReturnClickOverride != null)
		{
			OnReturnClickOverride();
			return;
		}

		GotoPreviousState();
	}

	protected BaseCollectionState GotoCollectionState<S>(int level) where S : BaseCollectionState
	{
		++level; // incr because <0> is the DeckSelectinState by default
		var state = StateMachine.Goto<S>();

		// Example: a stack of 3 with level 0 (1 after increment) is trimmed to 1 entry, and an
		// empty stack gets one DeckSelectionState pushed. Only one entry is ever pushed, even when
		// level exceeds the count by more than one.
		int count = m_previousStates.Count;
		if (level > count)
		{
			m_previousStates.Add(typeof(DeckSelectionState));
		}
		else if (level < count)
		{
			for (int i = count - level; i > 0; --i)
				m_previousStates.RemoveLast();
		}
		// The new state receives this same list object, so later pushes and pops are seen by both
		// states.
		state.m_previousStates = m_previousStates;

		return state;
	}

	protected void GotoPreviousState()
	{
		if (m_previousStates.Count == 0)
		{
			Debug.LogError("[BaseCollectionState] No menu in stack, should not happen");
			return;
		}

		// Example: the stack [DeckSelectionState] pops to empty, then GotoCollectionState(0)
		// pushes DeckSelectionState back, so the deck screen stays the return target. The other
		// branches use Goto, which does not pass the list on.
		var previousMenu = m_previousStates.Last();
		m_previousStates.RemoveLast();

		if (previousMenu == typeof(DeckSelectionState))
		{
			GotoCollectionState<DeckSelectionState>(0);
		}
		else if (previousMenu == typeof(MatchMakingState))
		{
			Goto<MatchMakingState>();
		}
		else if (previousMenu == typeof(MainMenuState))
		{
			Goto<MainMenuState>();
		}
		else if (previousMenu == typeof(ShopOpenBoosterState))
		{
			Goto<ShopOpenBoosterState>();
		}
		else
		{
			Debug.LogError("previousMenu not handled: " + previousMenu);
		}
	}
}
