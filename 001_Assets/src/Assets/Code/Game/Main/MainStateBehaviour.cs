/*
 * Base class for main-flow states. Its chat occupation is InTutorial until the profile exists and
 * reaches Tuto3CompleteReward, and Idle after that; subclasses may override it.
 */
using Assets.Code.Chat;
using Assets.Code.Core.FSM;
using UnityEngine.UI;
using Pelnerix.OMG.UI;
using com.pelnerix.omg.data;
using Option = Pelnerix.Core.Option<Assets.Code.Game.Main.MainStateBehaviour>;

namespace Assets.Code.Game.Main
{
    public abstract class MainStateBehaviour : StateBehaviour<MainStateBehaviour>, WithChatOccupation
    {
        public virtual ChatOccupation ChatOccupation
        {
            get
            {
                // A null profile counts as still being in the tutorial.
                if (OmgMain.PlayerProfile != null && OmgMain.PlayerProfile.TutoStep >= TutorialStep.Tuto3CompleteReward)
                {
                    return ChatOccupation.Idle;
                }
                else
                {
                    return ChatOccupation.InTutorial;
                }
            }
        }
    }
}
