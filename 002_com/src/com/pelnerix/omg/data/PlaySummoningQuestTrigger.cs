/*
 * A quest trigger edited as PlaySummoning that adds an action point cost filter. The filter starts
 * as a fresh ActionPointsCostFilterData, so it is never null unless it is replaced.
 */
using System.ComponentModel;
using Pelnerix.OMG.Core;

namespace com.pelnerix.omg.data
{
    [EditionName("PlaySummoning")]
    [Description("Utiliser X invocations")]
    public class PlaySummoningQuestTrigger : QuestTrigger
    {
        // filtrer les cout en pa des invocation comptabilisé dans ce trigger
        private ActionPointsCostFilterData m_actionPointFilter = new ActionPointsCostFilterData();
        public PlaySummoningQuestTrigger() {}

        #region Getters / Setters
        /// <summary>
        /// Keeps the filter passed in as is, so passing null replaces the default instance.
        /// </summary>
        public PlaySummoningQuestTrigger(ActionPointsCostFilterData actionPointFilter)
        {
            m_actionPointFilter = actionPointFilter;
        }

        public ActionPointsCostFilterData ActionPointFilter { get { return m_actionPointFilter; } set { m_actionPointFilter = value; } }
        #endregion
    }
}
