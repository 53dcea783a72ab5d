// Plain stand-in for the game's server, written for this project (not the real server): the
// account's tutorial step (it only goes forward; a won tutorial game moves it on) and its done
// tutorial blocks.
using System.Linq;
using Pelnerix.OMG.Games;
using Pelnerix.Spin;
using com.pelnerix.omg.data;

namespace Pelnerix.ServerStandIn
{
    public sealed class TutorialService
    {
        public void Register(SpinServer server)
        {
            server.On<TutorialPublicProtocol.TutorialUpdateRequest>(OnUpdate);
            server.On<TutorialPublicProtocol.TutorialBlockUnlockRequest>(OnBlockUnlock);
        }

        public static TutorialPublicProtocol.TutorialStateEvent State(Account account)
        {
            return TutorialPublicProtocol.TutorialStateEvent.CreateBuilder().SetStep(account.TutorialStep).Build();
        }

        public static TutorialPublicProtocol.TutorialBlockEvent Blocks(Account account)
        {
            return TutorialPublicProtocol.TutorialBlockEvent.CreateBuilder().AddRangeBlock(account.TutorialBlocks.OrderBy(b => b)).Build();
        }

        /// <summary>The step a won tutorial game leads to (TUTORIAL_STEP_1 -> Tuto2...); -1 for another game.</summary>
        public static int StepAfter(GamesCreationPublicProtocol.CreateGameCmd.Types.GameType type)
        {
            switch (type)
            {
                case GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.TUTORIAL_STEP_1: return (int)TutorialStep.Tuto2;
                case GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.TUTORIAL_STEP_2: return (int)TutorialStep.Tuto3;
                case GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.TUTORIAL_STEP_3: return (int)TutorialStep.Tuto3Complete;
                default: return -1;
            }
        }

        /// <summary>A later step is kept, an earlier one ignored; the account's step is sent back.</summary>
        private void OnUpdate(ClientSession session, TutorialPublicProtocol.TutorialUpdateRequest msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                if (msg.Step > account.TutorialStep) account.TutorialStep = msg.Step;
                session.Send(State(account), serviceId);
            }
        }

        private void OnBlockUnlock(ClientSession session, TutorialPublicProtocol.TutorialBlockUnlockRequest msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                account.TutorialBlocks.Add(msg.Block);
                session.Send(Blocks(account), serviceId);
            }
        }
    }
}
