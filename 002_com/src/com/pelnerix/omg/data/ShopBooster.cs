/*
 * Shop item that grants a quantity of one booster, named by a BoosterId.
 */
namespace com.pelnerix.omg.data
{

[EditionName("ShopBooster")]
public class ShopBooster : ShopItem
{
    private int m_quantity;

    /// <summary>
    /// The EditionClass attribute names the selector GUI used to pick this id when editing.
    /// </summary>
    [EditionClass("BoosterSelectorGUI")]
    private BoosterId m_boosterId;

    /// <summary>
    /// Without arguments, the quantity is 0 and the booster id is left at its default.
    /// </summary>
    public ShopBooster()
    {}

    public ShopBooster(int quantity, BoosterId boosterId)
    {
            m_quantity = quantity;
            m_boosterId = boosterId;
    }

    public int Quantity
    {
        get { return m_quantity; }
        set { m_quantity = value; }
    }

    public BoosterId BoosterId
    {
        get { return m_boosterId; }
        set { m_boosterId = value; }
    }
}

}
