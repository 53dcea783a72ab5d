/*
 * Tooltip for a summon that adds an optional card tooltip and an optional bodyguard tooltip to the
 * base fight-object tooltip. Create and Release call the base first, then each sub-tooltip that
 * was built. The bodyguard pairing is resolved once in the constructor and does not follow later
 * changes.
 */
using Pelnerix.Core;

public class SummonTooltip : FightObjectTooltip
{
    private readonly CardTooltip m_cardTooltip;

    private readonly BodyGuardTooltip m_bodyGuardTooltip;

    public SummonTooltip(SummonController summon, FightObjectTooltipParameters parameters, CardTooltipParameters cardTooltipParameters) : base(summon, parameters, cardTooltipParameters)
    {
        // Without card parameters the card tooltip stays null, and Create and Release skip it.
        if (null != cardTooltipParameters)
        {
            m_cardTooltip = new CardTooltip(cardTooltipParameters, summon);
        }

        Option<int> protectiveId = summon.FightObjectProtecting;
        // A FightObjectProtecting id takes priority. The object it names goes first to
        // BodyGuardTooltip with false, and the protected id is then not checked. An id that does
        // not resolve to a SummonController leaves no bodyguard tooltip.
        if (protectiveId.HasValue)
        {
            Option<SummonController> protectiveSummon = OmgMain.GetFightObject<SummonController>(protectiveId.Value);
            if (protectiveSummon.HasValue)
            {
                m_bodyGuardTooltip = new BodyGuardTooltip(protectiveSummon.Value, summon, false);
            }
        }
        else
        {
            // Only reached when there is no protecting id. Here the summon itself goes first, with
            // true.
            Option<int> protectedId = summon.FightObjectProtected;
            if (protectedId.HasValue)
            {
                Option<SummonController> protectedSummon = OmgMain.GetFightObject<SummonController>(protectedId.Value);
                if (protectedSummon.HasValue)
                {
                    m_bodyGuardTooltip = new BodyGuardTooltip(summon, protectedSummon.Value, true);
                }
            }
        }
    }

    public override void Create()
    {
        base.Create();
        if (m_cardTooltip != null)
        {
            m_cardTooltip.Create();
        }

        if (m_bodyGuardTooltip != null)
        {
            m_bodyGuardTooltip.Create();
        }
    }

    public override void Release()
    {
        base.Release();
        if (m_cardTooltip != null)
        {
            m_cardTooltip.Release();
        }

        if (m_bodyGuardTooltip != null)
        {
            m_bodyGuardTooltip.Release();
        }
    }
}
