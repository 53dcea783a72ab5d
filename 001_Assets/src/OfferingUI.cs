using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// The offerings tab of the collection: every offering as a card, sheet by sheet. A newly owned
/// offering is revealed by clicking it; a story or book offering opens its text; a completed
/// sheet offers its reward.
/// </summary>
public class OfferingUI : BaseMenu
{
	[SerializeField] private Transform m_itemsContainer = null;

	[SerializeField] private OfferingInfoWindow m_infoWindow = null;

	private readonly Dictionary<OfferingId, OfferingItemUI> m_items = new Dictionary<OfferingId, OfferingItemUI>();

	/// <summary>
	/// Opens the menu with the offerings' current state, then offers the reward of a sheet that is
	/// done and not yet rewarded.
	/// </summary>
	public void OpenOnNewlyOwned()
	{
		BuildItems();
		Open();
		OfferCompletedSheetReward();
	}

	public void Refresh(OfferingId id, OfferingStatus status)
	{
		OfferingItemUI item;
		if (m_items.TryGetValue(id, out item) && item != null)
		{
			item.SetStatus(status);
		}
		OfferCompletedSheetReward();
	}

	private void BuildItems()
	{
		m_itemsContainer.DestroyAllChildren();
		m_items.Clear();

		OfferingsManager manager = OmgMain.OfferingsManager;
		foreach (OfferingType type in System.Enum.GetValues(typeof(OfferingType)))
		{
			foreach (Offering offering in manager.GetAllSorted(type))
			{
				OfferingItemUI item = OmgMain.OfferingsFactory.CreateItem(offering, inCollection: true);
				if (item == null)
				{
					continue;
				}
				item.transform.SetParent(m_itemsContainer, worldPositionStays: false);
				item.OnClick += OnItemClick;
				m_items[offering.Asset.Id] = item;
			}
		}
	}

	private void OnItemClick(OfferingItemUI item)
	{
		Offering offering = item.Offering;
		switch (offering.Status)
		{
			case OfferingStatus.NewlyOwned:
				// Revealing is told to the server; the state changes here at once.
				OmgMain.OfferingsFrame.RevealOffering(offering.Asset.Id);
				OmgMain.OfferingsManager.SetState(offering.Asset.Id, OfferingStatus.Unlocked);
				break;
			case OfferingStatus.Unlocked:
				if (offering.Type == OfferingType.Story || offering.Type == OfferingType.Book)
				{
					m_infoWindow.Open(item);
				}
				break;
		}
	}

	private void OfferCompletedSheetReward()
	{
		if (m_infoWindow.gameObject.activeSelf)
		{
			return;
		}
		OfferingsManager manager = OmgMain.OfferingsManager;
		OfferingsSheet sheet = System.Enum.GetValues(typeof(OfferingType)).Cast<OfferingType>()
			.SelectMany(manager.GetSheetsSorted)
			.FirstOrDefault(s => s.Status == OfferingSheetState.Done);
		if (sheet == null)
		{
			return;
		}
		m_infoWindow.OpenSheetCompleted(sheet.Id, () =>
		{
			OmgMain.OfferingsFrame.RewardOfferingsSheetCmd(sheet.Id);
			manager.SetSheetState(OfferingSheetState.Rewarded, new[] { sheet.Id });
		});
	}
}
