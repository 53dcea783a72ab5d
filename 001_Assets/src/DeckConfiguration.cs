using System;
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.configuration;
using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// Deck rules and card prices (the DeckConfigData in "deckConfig.json" of the data bundle), with
/// the preset decks, the playable gods, the card backs, the card fronts and the gems of the game.
/// </summary>
public class DeckConfiguration : SerializableData<DeckConfigData>
{
	[SerializeField]
	private God[] m_availableGods = new God[0];

	[SerializeField]
	private List<DeckPreset> m_deckPresets = new List<DeckPreset>();

	[SerializeField]
	private List<CardBackAsset> m_cardBacks = new List<CardBackAsset>();

	[SerializeField]
	private List<RarityGemData> m_rarityGems = new List<RarityGemData>();

	/// <summary>
	/// The gem standing for every rarity, as in the rarity filter's first entry.
	/// </summary>
	[SerializeField]
	private RarityGemData m_allRaritiesGem;

	[Serializable]
	public class GodCardFronts
	{
		public God god;
		public SpritePath spellFront;
		public SpritePath summonFront;
	}

	[Serializable]
	public class CardGem
	{
		public CardRarity rarity;
		public God god;
		public SpritePath sprite;
	}

	/// <summary>
	/// Card pictures, read from the prefab factories bundle, which stays loaded.
	/// </summary>
	private const string k_loadingKey = "factories/prefab_factories";

	[SerializeField]
	private List<GodCardFronts> m_cardFronts = new List<GodCardFronts>();

	/// <summary>
	/// Fronts of the evolutive (infinite) summons, by rank from 1.
	/// </summary>
	[SerializeField]
	private List<SpritePath> m_infiniteCardFronts = new List<SpritePath>();

	[SerializeField]
	private List<CardGem> m_cardGems = new List<CardGem>();

	[SerializeField]
	private CardPaResources m_cardPaResources = new CardPaResources();

	private List<Deck> m_decks;

	public override DeckConfigData CreateNewData()
	{
		return new DeckConfigData();
	}

	public override string GetFileName()
	{
		return "deckConfig.json";
	}

	public int MaxCardPerDeck
	{
		get { return Data.MaxCardPerDeck; }
	}

	public int MaxEvolutiveCardsPerDeck
	{
		get { return Data.MaxInfiniteCards; }
	}

	public int MaxEvolutiveCardVersionsPerDeck
	{
		get { return Data.MaxInfiniteCardVersions; }
	}

	/// <summary>
	/// Pictures of the bonus action-point card.
	/// </summary>
	public CardPaResources CardPaResources
	{
		get { return m_cardPaResources; }
	}

	public God[] AvailableGods
	{
		get { return m_availableGods; }
	}

	/// <summary>
	/// Copies of one card a deck may hold, by rarity.
	/// </summary>
	public int GetMaxPerDeck(CardRarity rarity)
	{
		CardOccurencesData occurences = Data.MaxCardOccurences;
		switch (rarity)
		{
			case CardRarity.Common: return occurences.Common;
			case CardRarity.Silver: return occurences.Silver;
			case CardRarity.Gold: return occurences.Gold;
			case CardRarity.Krosmic: return occurences.Krosmic;
			case CardRarity.Infinite: return occurences.Infinite;
			default: throw new ArgumentOutOfRangeException("rarity", rarity, null);
		}
	}

	/// <summary>
	/// Fragments to craft a card of this rarity; 0, after logging, when no price is set.
	/// </summary>
	public int GetBuyingPrice(CardRarity rarity, bool isFoil = false)
	{
		CardPriceData price = GetPrice(rarity);
		return price == null ? 0 : (isFoil ? price.FoilBuyingPrice : price.NormalBuyingPrice);
	}

	/// <summary>
	/// Fragments given back when a card of this rarity is recycled; 0, after logging, when no
	/// price is set.
	/// </summary>
	public int GetSellingPrice(CardRarity rarity, bool isFoil = false)
	{
		CardPriceData price = GetPrice(rarity);
		return price == null ? 0 : (isFoil ? price.FoilSellingPrice : price.NormalSellingPrice);
	}

	private CardPriceData GetPrice(CardRarity rarity)
	{
		CardPriceData price = Data.CardPrices.FirstOrDefault(p => p.Rarity == rarity);
		if (price == null)
		{
			Debug.LogError("[DeckConfiguration] No price for rarity " + rarity + ".");
		}
		return price;
	}

	/// <summary>
	/// The preset decks whose data loaded, built once.
	/// </summary>
	public IEnumerable<Deck> DeckPresets
	{
		get
		{
			if (m_decks == null)
			{
				m_decks = m_deckPresets
					.Where(preset => preset != null && preset.Data != null)
					.Select(preset => Deck.Preset(preset.Data.Id, preset.God, preset.Data.Name, preset.Data.TradingCardIds))
					.ToList();
			}
			return m_decks;
		}
	}

	/// <summary>
	/// The god's preset deck, or null.
	/// </summary>
	public Deck GetDeckPreset(God god)
	{
		return DeckPresets.FirstOrDefault(deck => deck.God == god);
	}

	public bool IsDeckPreset(Guid deckId)
	{
		return DeckPresets.Any(deck => deck.Id.Value == deckId);
	}

	/// <summary>
	/// The difficulty of the god's preset deck; 0 when it has none.
	/// </summary>
	public int getDeckPresetDifficulty(God god)
	{
		DeckPreset preset = m_deckPresets.FirstOrDefault(p => p != null && p.God == god);
		return preset == null ? 0 : preset.Difficulty;
	}

	/// <summary>
	/// The god's default card back, or null.
	/// </summary>
	public CardBackAsset GetCardBack(God god)
	{
		return m_cardBacks.FirstOrDefault(back => back != null && back.Data != null && back.Data.IsDefault && back.Data.ForGod == god);
	}

	/// <summary>
	/// Null, after logging, for an unknown id.
	/// </summary>
	public CardBackAsset GetCardBack(CardBackId id)
	{
		CardBackAsset cardBack = m_cardBacks.FirstOrDefault(back => back != null && back.Id.Equals(id));
		if (cardBack == null)
		{
			Debug.LogError("[DeckConfiguration] Unknown card back " + id + ".");
		}
		return cardBack;
	}

	/// <summary>
	/// Front of the god's spells; null when none.
	/// </summary>
	public Sprite GetCardFront(God god)
	{
		GodCardFronts fronts = m_cardFronts.Find(f => f.god == god);
		return Load(fronts == null ? null : fronts.spellFront);
	}

	/// <summary>
	/// Front of a summon, by its god; null when none.
	/// </summary>
	public Sprite GetSummonCardFront(SummonCardData summon)
	{
		GodCardFronts fronts = m_cardFronts.Find(f => f.god == summon.GodType);
		return Load(fronts == null ? null : fronts.summonFront);
	}

	/// <summary>
	/// Front of an evolutive summon of this rank (1 to 3); null for another rank.
	/// </summary>
	public Sprite GetInfiniteCardFront(int rank)
	{
		return (rank < 1 || rank > m_infiniteCardFronts.Count) ? null : Load(m_infiniteCardFronts[rank - 1]);
	}

	/// <summary>
	/// The gem a card of this rarity and god shows; null when none.
	/// </summary>
	public Sprite GetCardGem(CardRarity rarity, God god)
	{
		CardGem gem = m_cardGems.Find(g => g.rarity == rarity && g.god == god);
		return Load(gem == null ? null : gem.sprite);
	}

	private static Sprite Load(SpritePath path)
	{
		return path == null ? null : path.LoadImmediate(k_loadingKey);
	}

	public RarityGemData GetAllRarityGemData()
	{
		return m_allRaritiesGem;
	}

	/// <summary>
	/// Null when the rarity has no gem.
	/// </summary>
	public RarityGemData GetRarityGemData(CardRarity rarity)
	{
		return m_rarityGems.FirstOrDefault(gem => gem != null && gem.Rarity == rarity);
	}
}
