/*
 * Runs one reward screen at a time for a set of end-of-game gains. Execute stores the gains,
 * callback and canvas level, then starts ExecuteCoroutine on the GameSingleton instance. The
 * coroutine loads RewardUI, fills and opens it, waits for its continue event, then closes and
 * unloads it and calls the callback. Dispose ends a running reward early and unloads the UI
 * without calling the callback. The static helpers build gains for a single deck unlock or for
 * evolutive card modifications.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

public class RewardDisplayHelper
{
	private bool m_isRewarding;

	private bool m_finished;

	private RewardUI m_rewardUi;

	private UICreator.CanvasLevel m_canvaslevel;

	private EndOfGameGains m_resultGains;

	private Coroutine m_coroutine;

	private Action OnFinished;

	public bool IsRewarding => m_isRewarding;

	public Coroutine Execute(EndOfGameGains gains, Action onFinished = null, UICreator.CanvasLevel canvasLevel = UICreator.CanvasLevel.Standard)
	{
		// A second Execute while one is running disposes the first, so the first callback is never
		// called.
		if (m_isRewarding)
		{
			Debug.LogWarning("[RewardDisplayHelper] still rewarding, previous reward will be canceled");
			Dispose();
		}
		OnFinished = onFinished;
		m_canvaslevel = canvasLevel;
		m_resultGains = gains;
		// The coroutine is owned by GameSingleton's instance, which is why Dispose stops it there.
		m_coroutine = GameSingleton.Instance.StartCoroutine(ExecuteCoroutine());
		return m_coroutine;
	}

	public void Dispose()
	{
		if (!m_isRewarding)
		{
			return;
		}
		if (m_coroutine != null)
		{
			GameSingleton.Instance.StopCoroutine(m_coroutine);
			m_coroutine = null;
		}
		if (m_rewardUi != null)
		{
			m_rewardUi.OnContinueClick -= OnContinueClick;
			UICreator.Instance.UnloadUI(m_rewardUi);
			m_rewardUi = null;
		}
		m_isRewarding = false;
	}

	private IEnumerator ExecuteCoroutine()
	{
		m_isRewarding = true;
		m_finished = false;
		// With no reward the coroutine reaches its end without yielding, so the callback fires
		// inside the StartCoroutine call, before Execute returns.
		if (m_resultGains.HasReward)
		{
			UICreator uiCreator = UICreator.Instance;
			yield return uiCreator.CreateUIAsync<RewardUI>(ResourcesLoader.UIMenu.RewardUI, m_canvaslevel, false, false);
			m_rewardUi = uiCreator.GetUI<RewardUI>(ResourcesLoader.UIMenu.RewardUI);
			// On the Top canvas the reward UI becomes the first sibling, so it is drawn behind the
			// other children of its parent.
			if (m_canvaslevel == UICreator.CanvasLevel.Top)
			{
				m_rewardUi.transform.SetAsFirstSibling();
			}
			yield return m_rewardUi.setInfo(m_resultGains, null, null, 4, false);
			m_rewardUi.OnContinueClick += OnContinueClick;
			yield return null;
			m_rewardUi.Open();
			// m_finished is set only by OnContinueClick, which RewardUI raises after its last page
			// of rewards.
			while (!m_finished)
			{
				yield return null;
			}
			m_rewardUi.OnContinueClick -= OnContinueClick;
			yield return m_rewardUi.CloseCoroutine();
			UICreator.Instance.UnloadUI(m_rewardUi);
			m_rewardUi = null;
		}
		m_isRewarding = false;
		m_coroutine = null;
		OnFinished.SafeInvoke();
	}

	private void OnContinueClick()
	{
		m_finished = true;
	}

	public static EndOfGameGains createDeckUnlockGain(Deck deck)
	{
		EndOfGameGains gains = new EndOfGameGains();
		Deck[] decksUnlocked = new Deck[1] { deck };
		gains.AddDecksUnlocked(decksUnlocked);
		return gains;
	}

	public static EndOfGameGains createEvolutiveCardGain(EvolutiveCardsModifications modifications)
	{
		EndOfGameGains gains = new EndOfGameGains();
		gains.SetEvolutiveCards(modifications, onlyUseForOfferings: true);
		return gains;
	}
}
