/*
 * Editable shop entry that groups a list of ShopItem objects under a single id. It also carries a
 * quantity, a price, a purchase limit, an extension id and a slot. The six-argument constructor
 * sets only the scalar fields and the slot, so items are always added later through the Items
 * list.
 */
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{

[EditionName("ShopEntry")]
public class ShopEntry
{
    private ShopEntryId m_id;
    private int m_quantity;
    private int m_price;
    private int m_purchaseLimit;
    private int m_extensionId;
    private ShopEntrySlot m_slot;
    /// <summary>
    /// Items start empty rather than null, so callers can add to the list straight away after
    /// either constructor.
    /// </summary>
    private List<ShopItem> m_items = new List<ShopItem>();

    public ShopEntry()
    {}

    /// <summary>
    /// All integers are stored as given, with no range checks on price, quantity or limit.
    /// </summary>
    public ShopEntry(ShopEntryId id, int quantity, int price, int purchaseLimit, int extensionId, ShopEntrySlot slot)
    {
            m_id = id;
            m_quantity = quantity;
            m_price = price;
            m_purchaseLimit = purchaseLimit;
            m_extensionId = extensionId;
            m_slot = slot;
    }

    public ShopEntryId Id
    {
        get { return m_id; }
        set { m_id = value; }
    }

    public int Quantity
    {
        get { return m_quantity; }
        set { m_quantity = value; }
    }

    public int Price
    {
        get { return m_price; }
        set { m_price = value; }
    }

    public int PurchaseLimit
    {
        get { return m_purchaseLimit; }
        set { m_purchaseLimit = value; }
    }

    public int ExtensionId
    {
        get { return m_extensionId; }
        set { m_extensionId = value; }
    }

    public ShopEntrySlot Slot
    {
        get { return m_slot; }
        set { m_slot = value; }
    }

    public List<ShopItem> Items
    {
        get { return m_items; }
        set { m_items = value; }
    }
}

}
