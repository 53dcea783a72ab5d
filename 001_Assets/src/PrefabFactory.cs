/*
 * Editor-configured asset that turns card data into card views. CreateCardView picks a prefab from
 * the card's type through GetCardPrefab, instantiates it, and hands it the card instance, fighter
 * and representation. Prefabs and the three infinite materials are loaded through LoadImmediate
 * under one key on each access. IsCardTypeHandled reports which card types have a prefab of their
 * own.
 */
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using Assets.Code.Game.Main;
using UnityEngine;

[CreateAssetMenu(fileName = "CardsPrefabsFactory", menuName = "Pelnerix/OMG/Prefab Factory/Card")]
public class PrefabFactory : ScriptableObject
{
    private const string k_loadingKey = "factories/prefab_factories";

    [SerializeField] private PrefabPath m_cardSummonPrefab;
    [SerializeField] private PrefabPath m_cardSpellPrefab;
    [SerializeField] private PrefabPath m_cardAoePrefab;
    [SerializeField] private PrefabPath m_cardBonusPaPrefab;
    
    [Space(5f)][SerializeField] private MaterialPath m_materialInfinite1;
    [SerializeField] private MaterialPath           m_materialInfinite2;
    [SerializeField] private MaterialPath           m_materialInfinite3;

    public CardView CardSummonPrefab => m_cardSummonPrefab.LoadImmediate<CardView>(k_loadingKey);
    public CardView CardSpellPrefab => m_cardSpellPrefab.LoadImmediate<CardView>(k_loadingKey);
    public CardView CardAoePrefab => m_cardAoePrefab.LoadImmediate<CardView>(k_loadingKey);
    /// <summary>
    /// GetCardPrefab never returns this prefab; in this class it is reachable only through this
    /// property.
    /// </summary>
    public CardView_BonusPa CardBonusPaPrefab => m_cardBonusPaPrefab.LoadImmediate<CardView_BonusPa>(k_loadingKey);

    public Material MaterialInfinite1 => m_materialInfinite1.LoadImmediate(k_loadingKey);
    public Material MaterialInfinite2 => m_materialInfinite2.LoadImmediate(k_loadingKey);
    public Material MaterialInfinite3 => m_materialInfinite3.LoadImmediate(k_loadingKey);

    /// <summary>
    /// Instantiates a card and sets its card representation.
    /// </summary>
    public CardView CreateCardView(WithCardInstance cardRepresentation, Fighter fighter = null)
    {
        // Both overloads do the same steps; this one takes the card instance from the
        // representation and passes the representation itself along to the view.
        var card = cardRepresentation.CardInstance;
        var view = Instantiate(GetCardPrefab(card.TradingCard.CardType));
        view.SetCardInstance(card, fighter, cardRepresentation);
        return view;
    }

    /// <summary>
    /// Instantiates a card and sets its card instance.
    /// </summary>
    public CardView CreateCardView(CardInstance card, Fighter fighter = null, WithCardInstance cardRepresentation = null)
    {
        var view = Instantiate(GetCardPrefab(card.TradingCard.CardType));
        view.SetCardInstance(card, fighter, cardRepresentation);
        return view;
    }

    /// <summary>
    /// An unhandled type logs a warning and falls back to the summon prefab, because path is set to
    /// m_cardSummonPrefab before the switch. So any type other than Summon, Spell or Aoe gets a
    /// summon view.
    /// </summary>
    public CardView GetCardPrefab(CardType cardType)
    {
        PrefabPath path = m_cardSummonPrefab;
        switch (cardType)
        {
            case CardType.Summon:
                path = m_cardSummonPrefab;
                break;
            case CardType.Spell:
                path = m_cardSpellPrefab;
                break;
            case CardType.Aoe:
                path = m_cardAoePrefab;
                break;
            default:
                Debug.LogWarning("cardType not handled: " + cardType);
                break;
        }

        return path.LoadImmediate<CardView>(k_loadingKey);
    }

    /// <summary>
    /// These are exactly the types GetCardPrefab switches on. Calling this first avoids the summon
    /// fallback, so the two switches must be kept in step when a type is added.
    /// </summary>
    public bool IsCardTypeHandled(CardType cardType)
    {
        switch (cardType)
        {
            case CardType.Summon: return true;
            case CardType.Spell: return true;
            case CardType.Aoe: return true;
            default: return false;
        }
    }
}
