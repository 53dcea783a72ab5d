using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Quest trigger counting destroyed dofus cards. The four flags are independent filters; the
    /// default constructor leaves them all false.
    /// </summary>
    [EditionName("DestroyDofus")]
    [Description("X dofus detruit")]
    public class DestroyDofusQuestTrigger : QuestTrigger
    {
        // filtre sur le proprietaire du Dofus (il 'etait sur le champs du joueur')
        private bool m_opponent;
        // filtre sur le proprietaire du Dofus (il 'etait sur le champs de l'adversaire')
        private bool m_owned;
        // filtre sur la nature de la carte (la carte est un vrai dofus)
        private bool m_real;
        // filtre sur la nature de la carte (la carte est un faux dofus)
        private bool m_fake;
        public DestroyDofusQuestTrigger() {}

        #region Getters / Setters
        /// <summary>
        /// Arguments run opponent, owned, real, fake; swapping two booleans still compiles, so keep
        /// this order.
        /// </summary>
        public DestroyDofusQuestTrigger(bool opponent, bool owned, bool real, bool fake)
        {
            m_opponent = opponent;
            m_owned = owned;
            m_real = real;
            m_fake = fake;
        }

        public bool Opponent { get { return m_opponent; } set { m_opponent = value; } }
        public bool Owned { get { return m_owned; } set { m_owned = value; } }
        public bool Real { get { return m_real; } set { m_real = value; } }
        public bool Fake { get { return m_fake; } set { m_fake = value; } }
        #endregion
    }
}
