/*
 * Trading-card filter that keeps a single integer extension id, which defaults to 0 when not
 * supplied.
 */
namespace com.pelnerix.omg.data
{

[EditionName("ExtensionCardsFilter")]
public class ExtensionCardsFilter : TradingCardsFilter
{
    private int m_extension;

    public ExtensionCardsFilter()
    {}

    public ExtensionCardsFilter(int extension)
    {
            m_extension = extension;
    }

    public int Extension
    {
        get { return m_extension; }
        set { m_extension = value; }
    }
}

}
