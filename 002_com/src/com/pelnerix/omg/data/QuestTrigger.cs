using System.ComponentModel;
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Base for all quest triggers. Count defaults to 1 and Conditions to an empty list, and every
    /// condition must hold.
    /// </summary>
    [EditionName("")]
    public abstract class QuestTrigger
    {
        // nombre de fois ou le quest doit etre parvenu pour etre complet
        private int m_count = 1;
        // Conditions additionnelles sur le trigger (au niveau de l'acces, mais peut aussi servir pour donner plusieurs objectifs a partir d'un meme type de quest)
        [Description("Valide si condition1 ET condition2 ET ...")]
        private List<AbstractCondition> m_conditions = new List<AbstractCondition>();
        public QuestTrigger() {}

        #region Getters / Setters
        /// <summary>
        /// Sets only the count; the conditions stay empty.
        /// </summary>
        public QuestTrigger(int count)
        {
            m_count = count;
        }

        public int Count { get { return m_count; } set { m_count = value; } }
        public List<AbstractCondition> Conditions { get { return m_conditions; } set { m_conditions = value; } }
        #endregion
    }
}
