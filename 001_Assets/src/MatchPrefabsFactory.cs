/*
 * Editor-configured asset holding the fight-scene settings: prefab paths, summon speed and
 * colours, sorting layer ids, and the trading card id shown in place of an opponent's hidden trap.
 * Each prefab property loads its asset on every read, all of them under one shared key. The two
 * display-id methods apply a single rule: a hidden trap AoE on the opponent side shows
 * m_opponentTrapTradingCardId, and every other card keeps its own id.
 */
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

[CreateAssetMenu(fileName = "MatchPrefabsFactory", menuName = "Pelnerix/OMG/Prefab Factory/Fight")]
public class MatchPrefabsFactory : ScriptableObject
{
    /// <summary>
    /// Every prefab property passes this key to LoadImmediate, so all fight prefabs are requested
    /// under the same key.
    /// </summary>
    private const string k_loadingKey = "factories/match_prefab_factories";

    // Prefabs
    [Header("Prefabs")]
    [SerializeField] private PrefabPath m_summonPrefabPath;
    [SerializeField] private PrefabPath m_aoeSwfPrefabPath;
    [SerializeField] private PrefabPath m_aoeAnimatorPrefabPath;
    [SerializeField] private PrefabPath m_dofusPrefabPath;
    [SerializeField] private PrefabPath m_playgroundViewPath;
    [SerializeField] private PrefabPath m_secondaryTargetSelectorPath;
    [SerializeField] private PrefabPath m_summoningSicknessPrefabPath;
    
    // Summons
    [Header("Summons")]
    [SerializeField] private float m_summonSpeed = 1f;
    [SerializeField] private Color m_summonCircleAllied;
    [SerializeField] private Color m_summonCircleOpponent;
    /// <summary>
    /// These defaults apply only to newly created assets; colours already saved in an asset
    /// override them.
    /// </summary>
    [SerializeField] private Color m_cleanCaracColor = new Color(1,1,1);
    [SerializeField] private Color m_cleanAndModifiedCaracColor = new Color(0.74f, 0.84f, 0.04f);
    [SerializeField] private Color m_notCleanCaracColor = new Color(1f, 0.11f, 0.11f);

    // Aoes
    [Header("Aoes")]
    [SerializeField] private uint m_opponentTrapTradingCardId;
    
    // Playground
    [HideInInspector][SerializeField] private int m_backgroundSortingLayerId;
    /// <summary>
    /// HideInInspector keeps these fields serialized, so their values persist in the asset even
    /// though the default inspector does not show them.
    /// </summary>
    [HideInInspector][SerializeField] private int m_opponentSortingLayerId;
    [SerializeField][HideInInspector] private int m_opponentDofusSortingLayerId;
    [HideInInspector][SerializeField] private int m_defaultSortingLayerId;
    [HideInInspector][SerializeField] private int m_playerDofusSortingLayerId;
    [SerializeField][HideInInspector] private int m_playerSortingLayerId;
    [SerializeField][HideInInspector] private int m_uiSortingLayerId;

    /// <summary>
    /// Each getter calls LoadImmediate on every read and nothing here caches the result, so a
    /// caller that needs a prefab repeatedly can keep the returned reference.
    /// </summary>
    public SummonController SummonPrefab => m_summonPrefabPath.LoadImmediate<SummonController>(k_loadingKey); 
    public AoeController AoeSwfPrefab => m_aoeSwfPrefabPath.LoadImmediate<AoeController>(k_loadingKey);
    public AoeController AoeAnimatorPrefab => m_aoeAnimatorPrefabPath.LoadImmediate<AoeController>(k_loadingKey);
    public DofusView DofusPrefab => m_dofusPrefabPath.LoadImmediate<DofusView>(k_loadingKey);
    public PlaygroundView PlaygroundView => m_playgroundViewPath.LoadImmediate<PlaygroundView>(k_loadingKey);
    public SecondaryTargetSelector SecondaryTargetSelector => m_secondaryTargetSelectorPath.LoadImmediate<SecondaryTargetSelector>(k_loadingKey);
    /// <summary>
    /// Unlike the other getters, this one returns the raw GameObject rather than a component on it.
    /// </summary>
    public GameObject SummoningSicknessPrefab => m_summoningSicknessPrefabPath.LoadImmediate(k_loadingKey);

    public Color SummonCircleAllied => m_summonCircleAllied;
    public Color SummonCircleOpponent => m_summonCircleOpponent;
    public float SummonSpeed => m_summonSpeed;

    public Color CleanCaracColor => m_cleanCaracColor;
    public Color CleanAndModifiedCaracColor => m_cleanAndModifiedCaracColor;
    public Color NotCleanCaracColor => m_notCleanCaracColor;

    public TradingCardId OpponentTrapTradingCardId => (TradingCardId) m_opponentTrapTradingCardId;
    
    /// <summary>
    /// Looks the card up through GameSingleton to find out whether it is an AoE; a missing card or
    /// a non-AoE card keeps its original id. Example: an opponent's trap with HiddenForOpponent set
    /// returns m_opponentTrapTradingCardId, while the same card on the player side, or a visible
    /// trap, returns originalId.
    /// </summary>
    public TradingCardId getTradingCardIdToDisplay(FightSide side, TradingCardId originalId)
    {
        if (side == FightSide.Opponent)
        {
            var tradingCard = GameSingleton.Instance.GetTradingCard(originalId);
            if (tradingCard != null && tradingCard.CardType == CardType.Aoe)
            {
                // This direct cast assumes every AoE card carries AoeCardData; any other data type
                // would throw InvalidCastException.
                var aoeCardData = (AoeCardData) tradingCard.CardData;
                if (aoeCardData.HiddenForOpponent && aoeCardData.AoeType == AoeType.Trap)
                {
                    return (TradingCardId) m_opponentTrapTradingCardId;
                }
            }
        }
        return originalId;
    }

    /// <summary>
    /// Applies the same rule as getTradingCardIdToDisplay, but the caller supplies the AoE data, so
    /// no lookup happens. aoeCardData is dereferenced only when side is Opponent, thanks to
    /// short-circuit evaluation.
    /// </summary>
    public TradingCardId getAoeTradingCardIdToDisplay(FightSide side, AoeCardData aoeCardData, TradingCardId originalId)
    {
        if (side == FightSide.Opponent && aoeCardData.HiddenForOpponent && aoeCardData.AoeType == AoeType.Trap)
        {
            return (TradingCardId) m_opponentTrapTradingCardId;
        }
        return originalId;
    }

    /// <summary>
    /// These expose the stored sorting layer ids unchanged, for ordering the background, each side
    /// and its Dofus, the default layer and the UI.
    /// </summary>
    public int BackgroundSortingLayerId => m_backgroundSortingLayerId;
    public int OpponentSortingLayerId => m_opponentSortingLayerId;
    public int OpponentDofusSortingLayerId => m_opponentDofusSortingLayerId;
    public int DefaultSortingLayerId => m_defaultSortingLayerId;
    public int PlayerDofusSortingLayerId => m_playerDofusSortingLayerId;
    public int PlayerSortingLayerId => m_playerSortingLayerId;
    public int UISortingLayerId => m_uiSortingLayerId;
}
