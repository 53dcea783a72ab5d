// Plain stand-in for the game's server, written for this project (not the real server): the
// account's offerings (owned revealed and unrevealed, sheets done and rewarded): giving one (a
// quest's or an evolutive card level's reward), which credits a treasure's or quest offering's reward and marks done a sheet whose
// offerings are then all owned, revealing an owned offering, and rewarding a done sheet (its completion reward).
using System.Linq;
using Pelnerix.OMG.Player;
using Pelnerix.Spin;

namespace Pelnerix.ServerStandIn
{
    public sealed class OfferingsService
    {
        private readonly GameData m_data;

        public OfferingsService(GameData data)
        {
            m_data = data;
        }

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

        /// <summary>
        /// Gives an offering to the account, unrevealed, and tells the client; it credits the offering's
        /// reward and marks done the sheets it completes.
        /// </summary>
        public static void Obtain(ClientSession session, uint offering, CommonMessages.ServiceId serviceId, GameData data)
        {
            Account account = session.Account;
            lock (account)
            {
                if (account.OfferingsRevealed.Contains(offering) || account.OfferingsUnrevealed.Contains(offering)) return;
                account.OfferingsUnrevealed.Add(offering);
                session.Send(PlayerPublicProtocol.OfferingObtainedEvent.CreateBuilder().SetOfferingId(offering).Build(), serviceId);
                GameData.OfferingInfo info;
                if (data.Offerings.TryGetValue(offering, out info)) Credit(session, info, serviceId);
                var done = data.Sheets.Where(s => s.Offerings.Contains(offering) && !account.OfferingSheetsDone.Contains(s.Id)
                    && s.Offerings.All(o => account.OfferingsRevealed.Contains(o) || account.OfferingsUnrevealed.Contains(o))).ToList();
                if (done.Count == 0) return;
                account.OfferingSheetsDone.AddRange(done.Select(s => s.Id));
                session.Send(Sheets(account), serviceId);
            }
        }

        /// <summary>Credits a reward's currencies to the account and tells the client its balance.</summary>
        private static void Credit(ClientSession session, GameData.Gains gains, CommonMessages.ServiceId serviceId)
        {
            if (gains.Kamas == 0 && gains.Fragments == 0 && gains.WheelTokens == 0) return;
            gains.CreditTo(session.Account);
            session.Send(ProfileService.Balance(session.Account), serviceId);
            session.Send(PlayerPublicProtocol.PlayerWheelTokensEvent.CreateBuilder().SetWheelTokens(session.Account.WheelTokens).SetFromReward(true).Build(), serviceId);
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
                {
                    account.OfferingSheetsRewarded.Add(msg.SheetId);
                    GameData.SheetInfo sheet = m_data.Sheets.FirstOrDefault(s => s.Id == msg.SheetId);
                    if (sheet != null) Credit(session, sheet, serviceId);
                }
                session.Send(Sheets(account), serviceId);
            }
        }
    }
}
