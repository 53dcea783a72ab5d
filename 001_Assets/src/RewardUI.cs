/*
 * Shows rewards in pages. AddRewardUI instantiates reward prefabs under the layout, hidden and not
 * interactable, and packs them into lists of at most m_maxDisplayRewards. During the opening
 * state, showReward starts showRewardsCoroutine for the current list: it closes any visible
 * rewards, then opens the list's rewards one by one, spread across a row. Each continue click
 * moves to the next list, either directly or by closing and reopening the whole menu when
 * m_closeBetweenList is set. After the last list it raises OnContinueClick. When the menu finishes
 * closing, every reward object is deactivated.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Quests;
using Assets.Code.Game.UI.Reward;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using JetBrains.Annotations;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class RewardUI : BaseMenu
{
	private enum RewardGroup
	{
		NONE,
		GROUP_BY_GENRE,
		SEPARATE_ALL
	}

	/// <summary>
	/// Default page size; m_maxDisplayRewards starts at this value.
	/// </summary>
	public const int MAX_DISPLAYED_REWARDS = 4;

	private const string RewardBundle = "ui/menus/rewardui";

	[SerializeField]
	[Header("Anim")]
	private float m_openDelay = 0.1f;

	[SerializeField]
	private float m_closeDelay = 0.1f;

	[SerializeField]
	private Button m_continueButton;

	[SerializeField]
	private Transform m_rewardLayout;

	[SerializeField]
	private Transform m_rewardDummyBasePosition;

	[SerializeField]
	private Transform m_rewardDummyQuestPosition;

	[SerializeField]
	private GameObject m_rain;

	[SerializeField]
	private Image m_background;

	[SerializeField]
	private float m_spaceBetweenRewards;

	[SerializeField]
	[Header("Challenge")]
	private ChallengeUI m_challenge;

	[SerializeField]
	[Header("Rewards Prefabs")]
	private PrefabPath m_kamaRewardPath;

	[SerializeField]
	private PrefabPath m_wheelTokenRewardPath;

	[SerializeField]
	private PrefabPath m_fragmentRewardPath;

	[SerializeField]
	private PrefabPath m_cardRewardPath;

	[SerializeField]
	private PrefabPath m_cardBackRewardPath;

	[SerializeField]
	private PrefabPath m_customisationRewardPath;

	[SerializeField]
	private PrefabPath m_boosterRewardPath;

	[SerializeField]
	private PrefabPath m_godRewardPath;

	[SerializeField]
	private PrefabPath m_veteranRankRewardPath;

	[SerializeField]
	private PrefabPath m_rankRewardPath;

	[SerializeField]
	private PrefabPath m_updatedSeasonRankRewardPath;

	[SerializeField]
	private PrefabPath m_singleEvolutiveCardRewardPath;

	[SerializeField]
	private PrefabPath m_multipleEvolutiveCardRewardPath;

	[SerializeField]
	private PrefabPath m_evolutiveCardCardRewardPath;

	[SerializeField]
	private PrefabPath m_offeringRewardPath;

	[SerializeField]
	private PrefabPath m_deckUnlockRewardPath;

	[SerializeField]
	private PrefabPath m_victoryKamaRewardPath;

	/// <summary>
	/// Pages of reward views: each inner list is shown together, and m_currentRewardsListIndex
	/// selects the page on screen.
	/// </summary>
	private readonly List<List<AbstractRewardUI>> m_rewards = new List<List<AbstractRewardUI>>();

	private int m_currentRewardsListIndex;

	private bool m_closeBetweenList;

	private Coroutine m_showRewardCoroutine;

	/// <summary>
	/// Each access calls LoadImmediate on its path with the rewardui bundle; AddRewardUI takes the
	/// result as the prefab to instantiate.
	/// </summary>
	private KamaRewardUI KamaRewardUI => m_kamaRewardPath.LoadImmediate<KamaRewardUI>("ui/menus/rewardui");

	private WheelTokenRewardUI WheelTokenRewardUI => m_wheelTokenRewardPath.LoadImmediate<WheelTokenRewardUI>("ui/menus/rewardui");

	private FragmentRewardUI FragmentRewardUI => m_fragmentRewardPath.LoadImmediate<FragmentRewardUI>("ui/menus/rewardui");

	private CardRewardUI CardRewardUI => m_cardRewardPath.LoadImmediate<CardRewardUI>("ui/menus/rewardui");

	private CardBackRewardUI CardBackRewardUI => m_cardBackRewardPath.LoadImmediate<CardBackRewardUI>("ui/menus/rewardui");

	private CustomisationRewardUI CustomisationRewardUI => m_customisationRewardPath.LoadImmediate<CustomisationRewardUI>("ui/menus/rewardui");

	private BoosterRewardUI BoosterRewardUI => m_boosterRewardPath.LoadImmediate<BoosterRewardUI>("ui/menus/rewardui");

	private GodUnlockRewardUI GodUnlockRewardUI => m_godRewardPath.LoadImmediate<GodUnlockRewardUI>("ui/menus/rewardui");

	private VeteranLevelRewardUI VeteranLevelRewardUI => m_veteranRankRewardPath.LoadImmediate<VeteranLevelRewardUI>("ui/menus/rewardui");

	private LevelRewardUI LevelRewardUI => m_rankRewardPath.LoadImmediate<LevelRewardUI>("ui/menus/rewardui");

	private UpdatedSeasonRankRewardUI UpdatedSeasonRewardUI => m_updatedSeasonRankRewardPath.LoadImmediate<UpdatedSeasonRankRewardUI>("ui/menus/rewardui");

	private SingleEvolutiveCardRewardUI SingleEvolutiveCardRewardUI => m_singleEvolutiveCardRewardPath.LoadImmediate<SingleEvolutiveCardRewardUI>("ui/menus/rewardui");

	private MultipleEvolutiveCardRewardUI MultipleEvolutiveCardRewardUI => m_multipleEvolutiveCardRewardPath.LoadImmediate<MultipleEvolutiveCardRewardUI>("ui/menus/rewardui");

	private EvolutiveCardCardRewardUI EvolutiveCardCardRewardUI => m_evolutiveCardCardRewardPath.LoadImmediate<EvolutiveCardCardRewardUI>("ui/menus/rewardui");

	private OfferingRewardUI OfferingRewardUI => m_offeringRewardPath.LoadImmediate<OfferingRewardUI>("ui/menus/rewardui");

	private DeckUnlockRewardUI DeckUnlockRewardUI => m_deckUnlockRewardPath.LoadImmediate<DeckUnlockRewardUI>("ui/menus/rewardui");

	private VictoryKamaRewardUI VictoryKamaRewardUI => m_victoryKamaRewardPath.LoadImmediate<VictoryKamaRewardUI>("ui/menus/rewardui");

	private int m_maxDisplayRewards = MAX_DISPLAYED_REWARDS;

	public event Action OnContinueClick;

	protected override void OnEnable()
	{
		base.OnEnable();
		UseBlur(b: true);
	}

	private void Start()
	{
		m_continueButton.onClick.AddListener(onContinueClick);
		// Deactivating every reward on close completion means that after a reopen,
		// showRewardsCoroutine finds nothing still active to close.
		OnCloseComplete += delegate
		{
			for (int i = 0; i < m_rewards.Count; i++)
			{
				for (int j = 0; j < m_rewards[i].Count; j++)
				{
					m_rewards[i][j].gameObject.SetActive(value: false);
				}
			}
		};
	}

	private void onContinueClick()
	{
		// The index advances before the check. With 2 pages, the first click shows page 1, and the
		// second click reaches 2 and raises OnContinueClick instead.
		m_currentRewardsListIndex++;
		if (m_currentRewardsListIndex >= m_rewards.Count)
		{
			this.OnContinueClick.SafeInvoke();
			return;
		}
		// Stops a show that is still running, so two coroutines never open rewards at the same
		// time.
		if (m_showRewardCoroutine != null)
		{
			StopCoroutine(m_showRewardCoroutine);
		}
		if (!m_closeBetweenList)
		{
			m_showRewardCoroutine = StartCoroutine(showRewardsCoroutine(m_rewards[m_currentRewardsListIndex]));
		}
		else
		{
			// Closes and reopens the whole menu; the next page is then shown by showReward, which
			// acts during the OPENING state and reads the index already advanced above.
			GameSingleton.Instance.StartCoroutine(closeBeforeShowingCoroutine());
		}
	}

	private T AddRewardUI<T>(T prefab, bool newList = false) where T : AbstractRewardUI
	{
		// A reward joins the last page unless newList is set, no page exists yet, or that page
		// already holds m_maxDisplayRewards. With a limit of 4, the fifth reward starts a second
		// page.
		int availableIndex = -1;
		if (!newList && m_rewards.Count != 0)
		{
			List<AbstractRewardUI> lastList = m_rewards[m_rewards.Count - 1];
			if (lastList.Count < m_maxDisplayRewards)
			{
				availableIndex = m_rewards.Count - 1;
			}
		}
		if (availableIndex < 0)
		{
			m_rewards.Add(new List<AbstractRewardUI>());
			availableIndex = m_rewards.Count - 1;
		}
		T reward = UnityEngine.Object.Instantiate(prefab);
		reward.transform.SetParent(m_rewardLayout, worldPositionStays: false);
		// Stays hidden until showRewardsCoroutine activates its page.
		reward.gameObject.SetActive(value: false);
		reward.Interactable = false;
		m_rewards[availableIndex].Add(reward);
		return reward;
	}

	[UsedImplicitly]
	private void showReward()
	{
		// Calls made in any state other than OPENING are ignored.
		if (CurrentState == State.OPENING)
		{
			if (m_currentRewardsListIndex < m_rewards.Count)
			{
				m_showRewardCoroutine = StartCoroutine(showRewardsCoroutine(m_rewards[m_currentRewardsListIndex]));
			}
			else
			{
				Debug.LogError("[RewardUI.showReward] no reward to display");
			}
		}
	}

	private IEnumerator closeBeforeShowingCoroutine()
	{
		yield return CloseCoroutine();
		Open();
	}

	private IEnumerator showRewardsCoroutine(List<AbstractRewardUI> rewards)
	{
		// First closes every reward still active on any page, waiting m_closeDelay after each one,
		// so the previous page leaves before the new one appears.
		for (int i = 0; i < m_rewards.Count; i++)
		{
			for (int j = 0; j < m_rewards[i].Count; j++)
			{
				AbstractRewardUI reward = m_rewards[i][j];
				if (reward.gameObject.activeInHierarchy)
				{
					reward.Close();
					yield return new WaitForSeconds(m_closeDelay);
				}
			}
		}
		yield return null;
		// FullText is true only for a page with fewer than two rewards.
		bool fullText = rewards.Count < 2;
		// Centres the row on the layout. With 3 rewards and a spacing of 200, the start is -200,
		// so the offsets are -200, 0 and 200.
		float startPos = (0f - m_spaceBetweenRewards) * (float)(rewards.Count - 1) * 0.5f;
		for (int i = 0; i < rewards.Count; i++)
		{
			rewards[i].FullText = fullText;
			rewards[i].gameObject.SetActive(value: true);
			rewards[i].Open();
			rewards[i].transform.localPosition += new Vector3(startPos, 0f, 0f);
			startPos += m_spaceBetweenRewards;
			yield return new WaitForSeconds(m_openDelay);
		}
	}

	public override void Close()
	{
		// Closes only the rewards still active, then closes the menu itself.
		for (int i = 0; i < m_rewards.Count; i++)
		{
			for (int j = 0; j < m_rewards[i].Count; j++)
			{
				if (m_rewards[i][j].gameObject.activeInHierarchy)
				{
					m_rewards[i][j].Close();
				}
			}
		}
		base.Close();
	}
}
