using System;

namespace Assets.Code.Game.EvolutiveCards
{
    /// <summary>
    /// The xp scale of evolutive cards: levels 0 to MAX_LEVEL, each starting at a fixed total xp,
    /// and the kama price of an xp purchase at each level.
    /// </summary>
    public static class EvolutiveCardsHelper
    {
        public const int MAX_LEVEL = 8;

        /// <summary>
        /// Total xp at which each level starts, index = level.
        /// </summary>
        private static readonly int[] s_xpForLevel = { 0, 100, 300, 600, 1000, 1500, 2100, 2800, 3600 };

        /// <summary>
        /// Kama price of an xp purchase, index = current level (0 to 7).
        /// </summary>
        private static readonly int[] s_xpGainKamaCost = { 50, 75, 100, 125, 150, 175, 200, 250 };

        public static readonly int XP_AT_MAX_LEVEL = s_xpForLevel[MAX_LEVEL];

        /// <summary>
        /// The highest level whose start xp is reached; negative xp gives level 0.
        /// </summary>
        public static int GetLevelAtXp(int xp)
        {
            int level = 0;
            while (level < MAX_LEVEL && xp >= s_xpForLevel[level + 1])
            {
                ++level;
            }
            return level;
        }

        /// <summary>
        /// Levels outside 0..MAX_LEVEL are clamped.
        /// </summary>
        public static int GetXpForLevel(int level)
        {
            return s_xpForLevel[Math.Max(0, Math.Min(level, MAX_LEVEL))];
        }

        public static int GetXpGainKamaCostAtLevel(int level)
        {
            return s_xpGainKamaCost[Math.Max(0, Math.Min(level, s_xpGainKamaCost.Length - 1))];
        }
    }
}
