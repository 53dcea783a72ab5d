/// <summary>
/// Pairs a persistent effect kind with a card instance. The constructor builds that instance from
/// the given instance id and the trading card looked up by id through GameSingleton; both values
/// are fixed after construction.
/// </summary>
public class FightObjectPersistentFx : WithCardInstance
{
    private readonly FightObjectPersistentFxEffect m_effect;

    private readonly CardInstance m_cardInstance;

    public FightObjectPersistentFx(FightObjectPersistentFxEffect effect, CardInstanceId cardInstanceId, com.pelnerix.omg.data.TradingCardId tradingCardId)
    {
        m_effect = effect;
        var tradingCard = GameSingleton.Instance.GetTradingCard(tradingCardId);
        m_cardInstance = new CardInstance(cardInstanceId, tradingCard);
    }

    public FightObjectPersistentFxEffect Effect
    {
        get { return m_effect; }
    }

    public CardInstance CardInstance
    {
        get { return m_cardInstance; }
    }
}
