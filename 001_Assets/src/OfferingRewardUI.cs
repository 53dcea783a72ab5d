/*
 * Presents an offering as a reward card. setInfo asks the offerings factory for an item, parents
 * it under the front transform on its locked side, and fills the long, short and title texts.
 * GetOfferingText chooses the label from the offering type. SwitchSides shows the item with the
 * status opposite to m_currentStatus, and SwitchSidesSound only raises the sound event.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class OfferingRewardUI : AbstractRewardUI
{
	[SerializeField]
	[Header("Card translation param")]
	protected Transform m_front;

	[SerializeField]
	private Text m_titleText;

	private OfferingItemUI m_offeringItem;
	private Assets.Code.Game.Offerings.OfferingStatus m_currentStatus;

	[HideInInspector]
	public UnityEvent SwitchSideSound;

	public void SwitchSides()
	{
		m_offeringItem.SetStatus((m_currentStatus == Assets.Code.Game.Offerings.OfferingStatus.Locked) ? Assets.Code.Game.Offerings.OfferingStatus.Unlocked : Assets.Code.Game.Offerings.OfferingStatus.Locked);
	}

	public void SwitchSidesSound()
	{
		SwitchSideSound.SafeInvoke();
	}

	public IEnumerator setInfo(Assets.Code.Game.Offerings.Offering offering, EvolutiveCardAsset evolutiveCard, int level)
	{
		// The item starts locked; SwitchSides reads this field to pick the other status.
		m_currentStatus = Assets.Code.Game.Offerings.OfferingStatus.Locked;
		m_offeringItem = OmgMain.OfferingsFactory.CreateItem(offering, inCollection: false);
		// When the factory returns null, nothing is placed under m_front, but all the texts below
		// are still set.
		if (m_offeringItem != null)
		{
			m_offeringItem.SetStatus(m_currentStatus);
			m_offeringItem.transform.SetParent(m_front, worldPositionStays: false);
			m_offeringItem.transform.localPosition = Vector3.zero;
		}
		// Card, Quest and unknown offering types give an empty name, so the short text is empty
		// and the long text is formatted with an empty argument.
		string offeringName = GetOfferingText(offering).ToUpper();
		m_longText = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.REWARD_OFFERING_TEXT, offeringName.ToUpper());
		m_shortText = offeringName;
		m_text.text = m_longText;
		// The title gets level + 1, so a level argument of 2 is shown as 3.
		m_titleText.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.REWARD_EVOLUTIVE_CARD_LEVEL_GAIN_TITLE, i18n.DisplayedName(evolutiveCard).ToUpper(), level + 1);
		yield break;
	}

	/// <summary>
	/// Book and Story use the asset's displayed name, Puzzle and Video use the asset Id, Eliacube
	/// takes no argument, and Treasure uses the text that OfferingRewardInfo builds for the
	/// treasure's own reward.
	/// </summary>
	private static string GetOfferingText(Assets.Code.Game.Offerings.Offering offering)
	{
		switch (offering.Type)
		{
		case Assets.Code.Game.Offerings.OfferingType.Card:
			return string.Empty;
		case Assets.Code.Game.Offerings.OfferingType.Book:
			return GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.REWARD_OFFERING_BOOK_TEXT, i18n.DisplayedName(offering.Asset));
		case Assets.Code.Game.Offerings.OfferingType.Puzzle:
			return GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.REWARD_OFFERING_PUZZLE_TEXT, offering.Asset.Id);
		case Assets.Code.Game.Offerings.OfferingType.Story:
			return GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.REWARD_OFFERING_STORY_TEXT, i18n.DisplayedName(offering.Asset));
		case Assets.Code.Game.Offerings.OfferingType.Quest:
			return string.Empty;
		case Assets.Code.Game.Offerings.OfferingType.Video:
			return GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.REWARD_OFFERING_VIDEO_TEXT, offering.Asset.Id);
		case Assets.Code.Game.Offerings.OfferingType.Eliacube:
			return GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.REWARD_OFFERING_ELIACUBE_TEXT);
		case Assets.Code.Game.Offerings.OfferingType.Treasure:
		{
			TreasureOfferingDetailsData treasureOffering = offering.Asset.Data.Details as TreasureOfferingDetailsData;
			return OfferingRewardInfo.GetRewardInfo(treasureOffering.Reward).Text;
		}
		default:
			return string.Empty;
		}
	}
}
