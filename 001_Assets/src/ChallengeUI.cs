/*
 * Fills one quest panel from a PlayerQuest: intro and type labels, title, description,
 * illustration, completion tick, first reward, daily reset button and progress. setInfo stores the
 * quest and flags; UpdateInfos runs then only if the object is active, otherwise on the next
 * OnEnable. The reset button sends a reset command carrying the quest uuid.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Quests;
using com.pelnerix.omg.bundle;
using Pelnerix.OMG.Quests;
using Google.ProtocolBuffers;
using com.pelnerix.omg.data;

public class ChallengeUI : MonoBehaviour
{
	[SerializeField]
	private Text m_challengeType;

	[SerializeField]
	private Text m_introText;
	[SerializeField]
	private Text m_title;
	[SerializeField]
	private Text m_description;

	[SerializeField]
	private Image m_gainSprite;
	[SerializeField]
	private Text m_gainQuantityText;
	[SerializeField]
	private Image m_illustration;

	[SerializeField]
	private Image m_tickImage;
	[SerializeField]
	private Button m_resetButton;

	[SerializeField]
	private GameObject m_progressContainer;
	[SerializeField]
	private Text m_progressText;
	[SerializeField]
	private LoadingBar m_progressBar;

	[SerializeField]
	private Sprite m_kamaPictoSprite;
	[SerializeField]
	private Sprite m_cardsPictoSprite;
	[SerializeField]
	private Sprite m_wheelTokenPictoSprite;

	[SerializeField]
	[EnumPopup(typeof(i18nTextKey))]
	private string m_introTextForOnceTuto;
	[EnumPopup(typeof(i18nTextKey))]
	[SerializeField]
	private string m_introTextForOnceOther;
	[SerializeField]
	[EnumPopup(typeof(i18nTextKey))]
	private string m_introTextForEveryDay;
	[SerializeField]
	[EnumPopup(typeof(i18nTextKey))]
	private string m_introTextForOther;

	[SerializeField]
	[Header("Resources")]
	private Color m_dayProgressColor = Color.black;
	private const char	LEFT_GUILLEMET		= '«';
	private const char	RIGHT_GUILLEMET		= '»';

	/// <summary>
	/// While this is null, UpdateInfos returns at once and leaves the panel untouched.
	/// </summary>
	private PlayerQuest	m_info = null;
	public PlayerQuest Info { get { return m_info; } }

	private bool m_dailyResetAvailable;
	private bool m_reward;

	public void OnEnable()
	{
		UpdateInfos();
	}

	/// <summary>
	/// reward defaults to true, and while it is true the reset button is always hidden.
	/// </summary>
	public void setInfo(PlayerQuest quest, bool dailyResetAvailable, bool reward = true)
	{
		m_info = quest;
		m_dailyResetAvailable = dailyResetAvailable;
		m_reward = reward;

		if (gameObject.activeInHierarchy)
		{
			UpdateInfos();
		}
	}

	private void UpdateInfos()
	{
		if (m_info == null)
			return;

		// The optional fields are null-checked, but m_title and m_description are used directly
		// and must be assigned.
		if (m_introText != null)
		{
			switch (m_info.QuestType)
			{

				// Daily quests use the m_introTextForOther key; types without a case get empty
				// intro text.
				case QuestType.Daily:
					m_introText.text = GameSingleton.GetText(m_introTextForOther);
					break;
				case QuestType.Once:
					if (m_info.HasQuestTag(QuestTag.TUTO))
					{
						m_introText.text = GameSingleton.GetText(m_introTextForOnceTuto);
					}
					else
					{
						m_introText.text = GameSingleton.GetText(m_introTextForOnceOther);
					}

					break;
				case QuestType.EveryDay:
					m_introText.text = GameSingleton.GetText(m_introTextForEveryDay);
					break;
				default:
					m_introText.text = string.Empty;
					break;
			}
		}

		m_title.text = m_info.DisplayedName().ToUpper();	
		m_description.text = m_info.DisplayedDescription();

		if (m_illustration != null)
		{
			// m_info is read when the bundle callback runs, so a quest set by setInfo in between
			// decides which illustration is shown.
			AssetBundleUtility.LoadBundle(this, "ui/quests", () =>
			{
				m_illustration.sprite = m_info.GetIllu();
			});
		}

		if (m_tickImage)
		{
			m_tickImage.gameObject.SetActive(m_info.QuestState == QuestStatus.Succeed);
		}

		// Gestion Reward GainText
		AbstractRewardItemData reward = m_info.FirstReward();
		KamaRewardItemData kamaReward = reward as KamaRewardItemData;

		// Hidden for every reward that is not kama; the wheel token branch turns it on again
		// itself.
		if (m_gainQuantityText)
		{
			m_gainQuantityText.gameObject.SetActive(kamaReward != null);
		}

		if (kamaReward != null && m_gainQuantityText && m_gainSprite)
		{
			int questRandomReward = (kamaReward.MinQuantity + kamaReward.MaxQuantity) / 2;
			m_gainQuantityText.text = questRandomReward + " x";
			m_gainQuantityText.gameObject.SetActive(true);
			m_gainSprite.sprite = m_kamaPictoSprite;
		}

		WheelTokenRewardItemData wheelTokenReward = reward as WheelTokenRewardItemData;
		if (wheelTokenReward != null && m_gainQuantityText && m_gainSprite)
		{
			int questRandomReward = (wheelTokenReward.MinQuantity + wheelTokenReward.MaxQuantity) / 2;
			m_gainQuantityText.text = questRandomReward + " x";
			m_gainQuantityText.gameObject.SetActive(true);
			m_gainSprite.sprite = m_wheelTokenPictoSprite;
		}

		// Boosters only change the icon; the quantity text stays hidden because kamaReward is null
		// here.
		BoosterRewardItemData boosterReward = reward as BoosterRewardItemData;
		if (boosterReward != null && m_gainQuantityText && m_gainSprite)
		{
			BoosterAsset booster = GameSingleton.Instance.GetBooster(boosterReward.BoosterId);
			m_gainSprite.sprite = booster.GetQuestRewardSprite();
		}

		// Daily and Once quests activate the title; other types leave its active state as it was.
		switch (m_info.QuestType)
		{
			case QuestType.Daily:
			{
				m_title.gameObject.SetActive(true);

				if (null != m_challengeType)
				{
					m_challengeType.color = m_dayProgressColor;
				}

				break;
			}

			case QuestType.Once:
			{
				m_title.gameObject.SetActive(true);
				break;
			}
		}

		// Daily reset button
		if (m_resetButton)
		{
			// Listeners are cleared in both branches, so repeated refreshes never stack
			// ResetClicked on the button.
			if (m_reward || !IsResetable(m_info, m_dailyResetAvailable))
			{
				m_resetButton.gameObject.SetActive(false);
				m_resetButton.onClick.RemoveAllListeners();
			}
			else
			{
				m_resetButton.gameObject.SetActive(true);
				m_resetButton.onClick.RemoveAllListeners();
				m_resetButton.onClick.AddListener(ResetClicked);
			}
		}

		if (null != m_challengeType)
		{
			switch (m_info.QuestType)
			{
				case QuestType.Once:
					m_challengeType.text = GameSingleton.GetText(i18nTextKey.QUEST_ONCE);
					break;

				case QuestType.Daily:
					m_challengeType.text = GameSingleton.GetText(i18nTextKey.QUEST_DAILY);
					break;
			}
		}

		UpdateProgress(true);
	}

	/// <summary>
	/// A reset is offered only for a started daily quest, and only when the caller reports that a
	/// daily reset is available.
	/// </summary>
	private static bool IsResetable(PlayerQuest quest, bool dailyResetAvailable)
	{
		return quest.QuestType == QuestType.Daily && quest.QuestState == QuestStatus.Started && dailyResetAvailable;
	}

	/// <summary>
	/// Called only with true here; without a progress container nothing is shown.
	/// </summary>
	private void UpdateProgress(bool display)
	{
		if (!m_progressContainer)
			return;

		m_progressContainer.SetActive(display);

		QuestProgression progression = OmgMain.QuestManager.GetPlayerProgression(m_info.Uuid);

		m_progressText.text = m_info.QuestState == QuestStatus.Succeed ? GameSingleton.GetText(i18nTextKey.QUEST_COMPLETE) : ("" + progression.Current + "/" + progression.Max);
		// Current 3 of Max 5 shows "3/5" and fills the bar to 0.6; a succeeded quest shows the
		// complete text instead of the numbers.
		m_progressBar.value = (float) progression.Current / progression.Max;
	}

	private void ResetClicked()
	{
		QuestsPublicProtocol.ResetQuestCmd resetQuestCmd =
			QuestsPublicProtocol.ResetQuestCmd.CreateBuilder().SetQuestUuid(m_info.Uuid.Value).Build();

		// Only the command is sent; this method does not change the panel itself.
		OmgMain.Connection.Send(resetQuestCmd, Pelnerix.OMG.Network.OmgServerConnection.PLAYER_SERVICE_ID, false);
	}
}
