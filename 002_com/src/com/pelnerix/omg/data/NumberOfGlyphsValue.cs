/*
 * Dynamic value defined by a team filter, a per-glyph amount and a fixed amount; this class holds
 * only those settings.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("NumberOfGlyphs")]
    [Description("Number of Glyphs")]
    public class NumberOfGlyphsValue : DynamicValue
    {
        private PlayerTarget m_teamFilter;

        private int m_valuePerGlyph;
        private int m_fixedValue;

        public NumberOfGlyphsValue()
        {
        }

        /// <summary>
        /// Both int arguments have the same type, so swapping valuePerGlyph and fixedValue still
        /// compiles. The parameterless constructor leaves both at 0 and TeamFilter at its default.
        /// </summary>
        public NumberOfGlyphsValue(PlayerTarget teamFilter, int valuePerGlyph, int fixedValue)
        {
            m_teamFilter = teamFilter;
            m_valuePerGlyph = valuePerGlyph;
            m_fixedValue = fixedValue;
        }

        public PlayerTarget TeamFilter
        {
            get { return m_teamFilter; }
            set { m_teamFilter = value; }
        }

        public int ValuePerGlyph
        {
            get { return m_valuePerGlyph; }
            set { m_valuePerGlyph = value; }
        }

        public int FixedValue
        {
            get { return m_fixedValue; }
            set { m_fixedValue = value; }
        }
   }
}
