/*
 * Shows a quest offering: the quest's name, whether it is completed, and the quest reward's icon
 * and quantity. ApplyDetails takes the quest from the offering's origin, fits the name area to the
 * text, switches the background, check mark, material and label between completed and in-progress,
 * then loads the reward sprite asynchronously into the main image. ObtentionTextKey throws
 * whenever it is read.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Offerings;
using Assets.Code.Game.Quests;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class QuestOfferingItemUI : OfferingItemUI<QuestOfferingDetailsData>
{
	#region Serialized fields

	[SerializeField] private Text m_rewardValueText = null;

	[SerializeField] private RectTransform m_textIdRect = null;

	[Header("Completion")]
	[SerializeField] private Image m_background = null;

	[SerializeField] private Image m_completedBackground = null;

	[SerializeField] private Image m_completedCheck = null;

	[SerializeField] private Text m_completionText = null;

	[SerializeField] private Material m_desatMaterial = null;

	[SerializeField] private Material m_defaultMaterial = null;

	#endregion

	#region Properties

	public override i18nTextKey ObtentionTextKey
	{
		get
		{
			throw new System.Exception("should not be called");
		}
	}

	#endregion

	#region Methods

	#region Abstract methods implementations

	protected override IEnumerator ApplyDetails(QuestOfferingDetailsData data, OfferingStatus status)
	{
		var quest = (Offering.Origin as OfferingOriginQuest).Quest;

		// With no quest, nothing else is filled in. The error only logs the offering id.
		if(quest == null)
		{
			Debug.LogError("no quest found for offering " + Offering.Asset.Id);
			yield break;
		}

		string displayedName = i18n.DisplayedName(quest);

		SetTextId(displayedName);
		// The name area height is 40 plus the text's preferred height, for example 40 + 36 = 76.
		m_textIdRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 40f + m_textId.preferredHeight);

		// Any status except Locked counts as completed. This reads Offering.Status, not the status
		// argument.
		var isCompleted = Offering.Status != OfferingStatus.Locked;

		m_completedCheck.gameObject.SetActive(isCompleted);
		m_completedBackground.gameObject.SetActive(isCompleted);
		m_background.fillCenter = !isCompleted;

		//check for material and label 
		if(isCompleted)
		{
			Image.material = m_defaultMaterial;
			m_completionText.text = GameSingleton.GetText(i18nTextKey.OFFERING_QUEST_COMPLETED);
		}
		else
		{
			Image.material = m_desatMaterial;
			var progression = OmgMain.QuestManager.GetPlayerProgression(quest.Data.Id);
			// Shows progress as current over max, for example "3/5".
			m_completionText.text = progression.Current + "/" + progression.Max;
		}

		var rewardInfo = OfferingRewardInfo.GetRewardInfo(data.Reward);
		m_rewardValueText.text = rewardInfo.Quantity + "x";
		// The sprite is assigned in the callback once loading finishes, after ApplyDetails has
		// returned.
		rewardInfo.LoadSpriteAsync(this, sprite => Image.sprite = sprite);
	}

	#endregion

	#endregion
}
