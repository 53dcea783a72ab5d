/*
 * Two read-only records. One pairs a reward of type T with an evolutive card and one of its
 * levels. The other pairs an evolutive card with its experience before a change.
 */
using com.pelnerix.omg.data;

using Assets.Code.Game.EvolutiveCards;
using Assets.Code.Game.Offerings;

public class EvolutiveCardReward<T>
{
    public readonly EvolutiveCardAsset EvolutiveCard;
    public readonly int Level;
    public readonly T Data;

    public EvolutiveCardReward(EvolutiveCardAsset evolutiveCard, int level, T data)
    {
        this.EvolutiveCard = evolutiveCard;
        this.Level = level;
        this.Data = data;
    }
}

public class EvolutiveCardModification
{
    public readonly EvolutiveCard Card;
    public readonly int PreviousXp;

    public EvolutiveCardModification(EvolutiveCard card, int previousXp)
    {
        this.Card = card;
        this.PreviousXp = previousXp;
    }

    /// <summary>
    /// Builds the EvolutiveCard from the id and xp here, and keeps previousXp beside it, so Card.xp
    /// and PreviousXp can be compared.
    /// </summary>
    public EvolutiveCardModification(EvolutiveCardId id, int xp, int previousXp)
    {
        this.Card = new EvolutiveCard(id, xp);
        this.PreviousXp = previousXp;
    }
}
