// Plain stand-in for the game's server, written for this project (not the real server): the
// account's offerings (owned revealed and unrevealed, sheets done and rewarded): giving one (a
// quest's or an evolutive card level's reward), revealing an owned offering and marking a done sheet rewarded. The data ships no offering content, so a sheet
// gives nothing more than its rewarded state.
using System.Linq;
using Pelnerix.OMG.Player;
using Pelnerix.Spin;

namespace Pelnerix.ServerStandIn
{
    public sealed class OfferingsService
    {
        public void Register(SpinServer server)
        {
            server.On<PlayerPublicProtocol.RevealOfferingCmd>(OnReveal);
            server.On<PlayerPublicProtocol.RewardOfferingsSheetCmd>(OnRewardSheet);
        }

        public static PlayerPublicProtocol.OfferingsOwnedEvent Owned(Account account)
        {
            return PlayerPublicProtocol.OfferingsOwnedEvent.CreateBuilder()
                .AddRangeRevealed(account.OfferingsRevealed).AddRangeUnrevealed(account.OfferingsUnrevealed).Build();
        }

        public static PlayerPublicProtocol.OfferingsSheetsEvent Sheets(Account account)
        {
            return PlayerPublicProtocol.OfferingsSheetsEvent.CreateBuilder()
                .AddRangeDoneIds(account.OfferingSheetsDone).AddRangeRewardedIds(account.OfferingSheetsRewarded).Build();
        }

        /// <summary>Gives an offering to the account, unrevealed, and tells the client.</summary>
        public static void Obtain(ClientSession session, uint offering, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                if (account.OfferingsRevealed.Contains(offering) || account.OfferingsUnrevealed.Contains(offering)) return;
                account.OfferingsUnrevealed.Add(offering);
                session.Send(PlayerPublicProtocol.OfferingObtainedEvent.CreateBuilder().SetOfferingId(offering).Build(), serviceId);
            }
        }

        private void OnReveal(ClientSession session, PlayerPublicProtocol.RevealOfferingCmd msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                if (account.OfferingsUnrevealed.Remove(msg.OfferingId)) account.OfferingsRevealed.Add(msg.OfferingId);
                session.Send(Owned(account), serviceId);
            }
        }

        private void OnRewardSheet(ClientSession session, PlayerPublicProtocol.RewardOfferingsSheetCmd msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                if (account.OfferingSheetsDone.Contains(msg.SheetId) && !account.OfferingSheetsRewarded.Contains(msg.SheetId))
                    account.OfferingSheetsRewarded.Add(msg.SheetId);
                session.Send(Sheets(account), serviceId);
            }
        }
    }
}
