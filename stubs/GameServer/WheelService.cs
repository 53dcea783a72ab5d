// Plain stand-in for the game's server, written for this project (not the real server): the
// wheel: a run takes one of the account's tokens and gives one prize drawn from the stand-in's
// prizes below (kamas, fragments or a booster of the data), added to the account.
using System;
using System.Collections.Generic;
using Pelnerix.OMG.Games;
using Pelnerix.OMG.Player;
using Pelnerix.Spin;

namespace Pelnerix.ServerStandIn
{
    public sealed class WheelService
    {
        private const int PrizeKamas = 50;
        private const int PrizeFragments = 30;

        private readonly GameData m_data;
        private readonly Random m_random = new Random();

        public WheelService(GameData data)
        {
            m_data = data;
        }

        public void Register(SpinServer server)
        {
            server.On<PlayerPublicProtocol.RunWheelCmd>(OnRunWheel);
        }

        /// <summary>Without a token nothing turns and only the token count is sent back.</summary>
        private void OnRunWheel(ClientSession session, PlayerPublicProtocol.RunWheelCmd msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                if (account.WheelTokens <= 0)
                {
                    session.Send(PlayerPublicProtocol.PlayerWheelTokensEvent.CreateBuilder().SetWheelTokens(account.WheelTokens).SetFromReward(false).Build(), serviceId);
                    return;
                }
                account.WheelTokens--;
                var reward = RewardPublicProtocol.Reward.CreateBuilder();
                int prize = m_random.Next(m_data.Boosters.Count > 0 ? 3 : 2);
                if (prize == 0)
                {
                    account.Kamas += PrizeKamas;
                    reward.SetKamas(PrizeKamas);
                }
                else if (prize == 1)
                {
                    account.Fragments += PrizeFragments;
                    reward.SetFragments(PrizeFragments);
                }
                else
                {
                    uint booster = m_data.Boosters[m_random.Next(m_data.Boosters.Count)];
                    int owned;
                    account.Boosters[booster] = (account.Boosters.TryGetValue(booster, out owned) ? owned : 0) + 1;
                    reward.AddBoosterUUID(booster);
                }
                session.Send(PlayerPublicProtocol.PlayerWheelTokensEvent.CreateBuilder().SetWheelTokens(account.WheelTokens).SetFromReward(false).Build(), serviceId);
                session.Send(PlayerPublicProtocol.RunWheelEvent.CreateBuilder().SetReward(reward.Build()).Build(), serviceId);
                session.Send(ProfileService.Balance(account), serviceId);
            }
        }
    }
}
