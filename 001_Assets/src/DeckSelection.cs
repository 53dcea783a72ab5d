/*
 * Deck chooser for one god: a preset-deck slot and a fixed row of custom-deck slots sharing a
 * toggle group, with edit, delete and buy buttons. setDeckList fills the slots from a deck
 * provider. When a slot turns on, or setSelectedDeck is called, the deck is recorded, and edit and
 * delete are enabled only for custom decks. The AllowDeckEdit setter switches the editing controls
 * at once. Because the component runs in edit mode, the animated button scale is copied to every
 * slot outside play as well.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Main;
using System;
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class DeckSelection : MonoBehaviour
{
	/// <summary>
	/// Defaults to true, so the editing controls are on until AllowDeckEdit is set.
	/// </summary>
	private bool m_allowDeckEdit = true;

	[SerializeField]
	private Text m_godNameText;

	[SerializeField]
	private Button m_editButton;

	[SerializeField]
	private Button m_deleteButton;

	[SerializeField]
	private DeckPrecoSlot m_deckPrecoSlot;

	[SerializeField]
	private DeckCustomSlot[] m_deckCustomSlots;

	[SerializeField]
	private GameObject m_customDecksContainer;

	[SerializeField]
	private ToggleGroup m_toggleGroup;

	[SerializeField]
	[Header("Buy part")]
	private GameObject m_buyPrecoObject;

	[SerializeField]
	private Button m_buyButton;

	[Header("Need card part")]
	[SerializeField]
	private GameObject m_creationInfo;

	[SerializeField]
	private LayoutElement m_layoutElementLeft;

	[SerializeField]
	private LayoutElement m_layoutElementRight;

	[Header("Anim")]
	[SerializeField]
	private Vector3 m_buttonsScale;

	private Deck m_selectedDeck;

	public Action<Deck> OnDeckSelected;

	public Action OnCreateClick;

	public Action<Deck> OnDeleteClick;

	public Action<Deck> OnEditClick;

	public Action<Deck> OnUnlockGodClick;

	public Deck SelectedDeck => m_selectedDeck;

	public bool AllowDeckEdit
	{
		set
		{
			m_allowDeckEdit = value;
			UpdateCustomDeckState();
		}
	}

	public DeckCustomSlot[] CustomSlots => m_deckCustomSlots;

	public Button BuyButton => m_buyButton;

	public DeckPrecoSlot DeckPrecoSlot => m_deckPrecoSlot;

	private void Start()
	{
		// One shared ToggleGroup lets only one slot be on at a time.
		m_deckPrecoSlot.ToggleGroup = m_toggleGroup;
		m_deckPrecoSlot.OnValueChanged.AddListener(delegate(bool b)
		{
			OnDeckSlotValueChanged(b, m_deckPrecoSlot);
		});
		DeckCustomSlot[] deckCustomSlots = m_deckCustomSlots;
		foreach (DeckCustomSlot deckSlot in deckCustomSlots)
		{
			deckSlot.ToggleGroup = m_toggleGroup;
			// The foreach variable is captured per iteration, so each listener reports its own
			// slot.
			deckSlot.OnValueChanged.AddListener(delegate(bool b)
			{
				OnDeckSlotValueChanged(b, deckSlot);
			});
			deckSlot.CreateButton.onClick.AddListener(delegate
			{
				OnCreateClick.SafeInvoke();
			});
		}
		// These delegates are called directly, unlike OnCreateClick, so each needs a listener
		// before its button is clicked.
		m_deleteButton.onClick.AddListener(delegate
		{
			OnDeleteClick(m_selectedDeck);
		});
		m_editButton.onClick.AddListener(delegate
		{
			OnEditClick(m_selectedDeck);
		});
		m_buyButton.onClick.AddListener(delegate
		{
			// Passes the preset deck, not the selected deck.
			OnUnlockGodClick(m_deckPrecoSlot.Deck);
		});
		m_creationInfo.SetActive(value: false);
	}

	public void setDeckList(IPlayerDeckProvider deckProvider, com.pelnerix.omg.data.God god)
	{
		Deck deckPreset = OmgMain.DeckConfiguration.GetDeckPreset(god);
		if (deckPreset != null)
		{
			m_godNameText.text = "-" + i18n.DisplayedFullNameText(deckPreset.God).ToUpper() + "-";
			m_deckPrecoSlot.gameObject.SetActive(value: true);
			m_deckPrecoSlot.setInfo(deckPreset);
			bool unlocked = deckProvider.IsPrecoDeckUnlocked(deckPreset.God);
			m_deckPrecoSlot.Interactable = unlocked;
			// Custom decks are shown only once the preset is unlocked. Otherwise the buy part is
			// shown in their place.
			if (unlocked)
			{
				m_customDecksContainer.SetActive(value: true);
				m_buyPrecoObject.SetActive(value: false);
			}
			else
			{
				m_customDecksContainer.SetActive(value: false);
				m_buyPrecoObject.SetActive(value: true);
			}
		}
		else
		{
			// With no preset for this god, the preset slot is hidden and deselected, but the
			// custom slots are still filled.
			m_godNameText.text = string.Empty;
			m_deckPrecoSlot.gameObject.SetActive(value: false);
			m_deckPrecoSlot.Selected = false;
		}
		// Fills slots in the provider's order. If there are more custom decks than slots, the
		// extra decks are not shown, while slotIndex keeps counting.
		int slotIndex = 0;
		foreach (Deck customDeck in deckProvider.GetCustomDecksFor(god))
		{
			if (slotIndex < m_deckCustomSlots.Length)
			{
				m_deckCustomSlots[slotIndex].setInfo(customDeck);
				m_deckCustomSlots[slotIndex].Empty = false;
				m_deckCustomSlots[slotIndex].Selected = false;
			}
			slotIndex++;
		}
		// When the decks overflow the slots, slotIndex is already past the last slot and this loop does
		// nothing.
		for (int i = slotIndex; i < m_deckCustomSlots.Length; i++)
		{
			// For example, with three slots and two decks, slot 2 is marked empty and deselected.
			m_deckCustomSlots[i].Empty = true;
			m_deckCustomSlots[i].Selected = false;
		}
		UpdateCustomDeckState();
	}

	/// <summary>
	/// Every custom slot stays interactable. Only slot editing, the buy button and the edit and
	/// delete buttons follow m_allowDeckEdit.
	/// </summary>
	private void UpdateCustomDeckState()
	{
		DeckCustomSlot[] deckCustomSlots = m_deckCustomSlots;
		foreach (DeckCustomSlot obj in deckCustomSlots)
		{
			obj.Interactable = true;
			obj.Editable = m_allowDeckEdit;
		}
		m_buyButton.interactable = m_allowDeckEdit;
		m_editButton.gameObject.SetActive(m_allowDeckEdit);
		m_deleteButton.gameObject.SetActive(m_allowDeckEdit);
	}

	public void setSelectedDeck(Deck selectedDeck)
	{
		// Null clears the selection on every slot.
		if (selectedDeck == null)
		{
			m_deckPrecoSlot.Selected = false;
			DeckCustomSlot[] deckCustomSlots = m_deckCustomSlots;
			for (int i = 0; i < deckCustomSlots.Length; i++)
			{
				deckCustomSlots[i].Selected = false;
			}
		}
		else if (m_deckPrecoSlot.Deck == selectedDeck)
		{
			// The preset slot is checked first. Custom slots are searched only when it does not
			// hold the deck.
			m_deckPrecoSlot.Selected = true;
		}
		else
		{
			DeckCustomSlot[] deckCustomSlots = m_deckCustomSlots;
			foreach (DeckCustomSlot deckCustomSlot in deckCustomSlots)
			{
				if (deckCustomSlot.Deck == selectedDeck)
				{
					deckCustomSlot.Selected = true;
				}
			}
		}
		// Runs even when no slot holds the deck, so SelectedDeck can be a deck that is not shown.
		setDeck(selectedDeck);
	}

	private void OnDeckSlotValueChanged(bool value, AbstractDeckSlot deckSlot)
	{
		// Slots report both on and off. Only a slot turning on changes the selection, so the
		// previous slot's off event is ignored.
		if (value)
		{
			setDeck(deckSlot.Deck);
			OnDeckSelected.SafeInvoke(m_selectedDeck);
		}
	}

	private void setDeck(Deck deck)
	{
		m_selectedDeck = deck;
		// Presets and null cannot be edited or deleted.
		if (deck != null && deck.IsCustom)
		{
			m_editButton.interactable = true;
			m_deleteButton.interactable = true;
		}
		else
		{
			m_editButton.interactable = false;
			m_deleteButton.interactable = false;
		}
	}

	/// <summary>
	/// Unity calls this after the Animator applies property values. With ExecuteInEditMode it also
	/// runs in the editor.
	/// </summary>
	private void OnDidApplyAnimationProperties()
	{
		m_deckPrecoSlot.transform.localScale = m_buttonsScale;
		for (int i = 0; i < m_deckCustomSlots.Length; i++)
		{
			m_deckCustomSlots[i].transform.localScale = m_buttonsScale;
		}
	}
}
