/*
 * Card data for summons: life, attack and movement points, plus lists of families and properties.
 * CardType is overridden to always return Summon.
 */
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{

[EditionName("SummonCard")]
public class SummonCardData : CardData
{
    /// <summary>
    /// The Order attributes give these five fields the positions 21 to 25, in declaration order.
    /// </summary>
    [Order(21)]
    private int m_life;
    [Order(22)]
    private int m_attack;
    [Order(23)]
    private int m_movementPoint;
    [Order(24)]
    private List<SummonFamily> m_families = new List<SummonFamily>();
    [Order(25)]
    private List<SummonProperty> m_properties = new List<SummonProperty>();

    public SummonCardData()
    {}

    /// <summary>
    /// This constructor sets only the three numeric stats; families and properties stay as the
    /// empty lists set by their initializers.
    /// </summary>
    public SummonCardData(int life, int attack, int movementPoint)
    {
            m_life = life;
            m_attack = attack;
            m_movementPoint = movementPoint;
    }

    /// <summary>
    /// The card type comes from the class itself, not from any field, so it cannot be changed by
    /// editing.
    /// </summary>
    public override CardType CardType { get { return CardType.Summon; } }

    public int Life
    {
        get { return m_life; }
        set { m_life = value; }
    }

    public int Attack
    {
        get { return m_attack; }
        set { m_attack = value; }
    }

    public int MovementPoint
    {
        get { return m_movementPoint; }
        set { m_movementPoint = value; }
    }

    public List<SummonFamily> Families
    {
        get { return m_families; }
        set { m_families = value;}
    }

    public List<SummonProperty> Properties
    {
        get { return m_properties; }
        set { m_properties = value;}
    }
}

}
