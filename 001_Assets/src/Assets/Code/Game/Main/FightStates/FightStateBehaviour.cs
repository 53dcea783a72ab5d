using Assets.Code.Core.FSM;

namespace Assets.Code.Game.Main.FightStates
{
    /// <summary>
    /// Base class for the states of the <see cref="FightStateMachine"/>.
    /// </summary>
    /// See <see cref="FightStateMachine"/> for more details.
    public abstract class FightStateBehaviour : StateBehaviour<FightStateBehaviour>
    {

    }
}
