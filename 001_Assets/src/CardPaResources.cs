using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Star, mask and effects of the bonus action-point card, by side and by tier of the reserve
/// (part of the DeckConfiguration asset).
/// </summary>
[Serializable]
public class CardPaResources
{
    [Serializable]
    public class BonusPaData
    {
        public Sprite Star;
        public Sprite Mask;
        public ParticleSystem FxSet;
        public ParticleSystem FxUse;
    }

    [SerializeField]
    private List<BonusPaData> m_allied = new List<BonusPaData>();

    [SerializeField]
    private List<BonusPaData> m_opponent = new List<BonusPaData>();

    /// <summary>
    /// Null when the side has no data for this tier.
    /// </summary>
    public BonusPaData GetBonusPaData(FightSide side, int index)
    {
        List<BonusPaData> tiers = side.IsMine() ? m_allied : m_opponent;
        return index >= 0 && index < tiers.Count ? tiers[index] : null;
    }
}
