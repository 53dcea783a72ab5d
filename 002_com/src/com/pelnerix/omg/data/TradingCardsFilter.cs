/*
 * Abstract base for trading-card filters, adding nothing to CardsFilter.
 */
namespace com.pelnerix.omg.data
{

[EditionName("TradingCardsFilter")]
public abstract class TradingCardsFilter : CardsFilter
{
    public TradingCardsFilter()
    {}
}

}
