/*
 * Singleton executor for fight-end events that overrides nothing, so all handling comes from
 * EventExecutor.
 */
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
    public class FightEndedExecutor : EventExecutor<FightEndedEvent>
    {
        private static readonly FightEndedExecutor m_instance = new FightEndedExecutor();
        public static FightEndedExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }
    }
}
