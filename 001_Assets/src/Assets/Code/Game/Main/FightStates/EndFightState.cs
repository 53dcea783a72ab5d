/*
 * Final fight state whose entry and exit coroutines finish at once, so reaching it changes the
 * current state and does nothing else.
 */
using System.Collections;
using Pelnerix.Core;

namespace Assets.Code.Game.Main.FightStates
{
    public class EndFightState : FightStateBehaviour
    {
        public override IEnumerator Enter()
        {
            yield break;
        }

        protected override IEnumerator Terminate( bool transition, Option<FightStateBehaviour> nextState)
        {
            yield break;
        }
    }
}
