/*
 * Match condition that holds a list of game type flags.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;



namespace com.pelnerix.omg.data
{
    [EditionName("GameTypeCondition")]
    public class GameTypeCondition : AbstractMatchCondition
    {
        /// <summary>
        /// The list starts empty. The setter stores the given reference, so later changes made to
        /// that list show up here.
        /// </summary>
        [Description("type1 OU type2 OU ...")]
        private List<GameTypeFlag> m_gameTypes = new List<GameTypeFlag>();

        public GameTypeCondition()
        {
        }

        public List<GameTypeFlag> GameTypes
        {
            get { return m_gameTypes; }
            set { m_gameTypes = value; }
        }
    }
}
