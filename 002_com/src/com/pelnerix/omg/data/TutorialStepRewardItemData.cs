/*
 * Reward item that names a tutorial step. The parameterless constructor leaves Step at the
 * TutorialStep default, while the other constructor and the setter store the step they are given.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

using com.pelnerix.omg.data;



namespace com.pelnerix.omg.data
{
    [EditionName("TutorialStepRewardItem")]
    public class TutorialStepRewardItemData : AbstractRewardItemData
    {
        private TutorialStep m_step;

        public TutorialStepRewardItemData()
        {

        }

        public TutorialStepRewardItemData(TutorialStep step)
        {
            m_step = step;
        }

        public TutorialStep Step
        {
            get { return m_step; }
            set { m_step = value; }
        }
    }
}
