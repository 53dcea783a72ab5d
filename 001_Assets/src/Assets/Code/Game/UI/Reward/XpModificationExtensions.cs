/*
 * Scales the XP amounts of an XpModification by its Ratio for display. Each extension multiplies
 * one amount by Ratio and casts the product to int.
 */
using Pelnerix.OMG.Player;

namespace Assets.Code.Game.UI.Reward
{
    public static class XpModificationExtensions
    {
        public static int ResultWithRatio(this PlayerPublicProtocol.XpModification modification)
        {
            // The cast drops any fractional part toward zero, so Result 15 with Ratio 1.5 gives
            // 22.5, which becomes 22.
            return (int)(modification.Result * modification.Ratio);
        }

        public static int OwnDofusDestroyedXpWithRatio(this PlayerPublicProtocol.XpModification modification)
        {
            return (int)(modification.OwnDofusDestroyedXp * modification.Ratio);
        }

        public static int DofusDestroyedXpWithRatio(this PlayerPublicProtocol.XpModification modification)
        {
            return (int)(modification.DofusDestroyedXp * modification.Ratio);
        }

        public static int FakeDofusDestroyedXpWithRatio(this PlayerPublicProtocol.XpModification modification)
        {
            return (int)(modification.FakeDofusDestroyedXp * modification.Ratio);
        }

        public static int NewRankBonusXpWithRatio(this PlayerPublicProtocol.XpModification modification)
        {
            return (int)(modification.NewRankBonusXp * modification.Ratio);
        }
    }
}
