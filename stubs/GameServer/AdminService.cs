// Plain stand-in for the game's server, written for this project (not the real server): the admin
// commands of the game console, for admin accounts only: each changes the session's account (or, for
// games/watch, asks to watch a player's match) and answers with its output (the changed state is
// also sent as the usual profile events, or, for a season's reward, at the next login). An unknown
// command, bad arguments or a non-admin account get a failed answer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Games;
using Pelnerix.OMG.Player;
using Pelnerix.Spin;
using UpdateReason = Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason;

namespace Pelnerix.ServerStandIn
{
    public sealed class AdminService
    {
        private delegate string Command(ClientSession session, string[] args, CommonMessages.ServiceId serviceId);

        private readonly GameData m_data;
        private readonly AccountStore m_accounts;
        private readonly SpectatorService m_spectators;
        private readonly SortedDictionary<string, KeyValuePair<string, Command>> m_commands = new SortedDictionary<string, KeyValuePair<string, Command>>(StringComparer.Ordinal);

        public AdminService(GameData data, AccountStore accounts, SpectatorService spectators)
        {
            m_data = data;
            m_accounts = accounts;
            m_spectators = spectators;
            Add("help", "List the server's commands", (s, a, id) => string.Join("\n", m_commands.Select(c => c.Key + " - " + c.Value.Key)));
            Add("player/addKama", "Add kamas", (s, a, id) => Currency(s, id, a, 1, (acc, v) => acc.Kamas = Math.Max(0, acc.Kamas + v)));
            Add("player/setKama", "Set kamas", (s, a, id) => Currency(s, id, a, 1, (acc, v) => acc.Kamas = Math.Max(0, v)));
            Add("player/addFragment", "Add fragments", (s, a, id) => Currency(s, id, a, 1, (acc, v) => acc.Fragments = Math.Max(0, acc.Fragments + v)));
            Add("player/setFragment", "Set fragments", (s, a, id) => Currency(s, id, a, 1, (acc, v) => acc.Fragments = Math.Max(0, v)));
            Add("player/addWheelToken", "Add wheel tokens", (s, a, id) => Currency(s, id, a, 1, (acc, v) => acc.WheelTokens = Math.Max(0, acc.WheelTokens + v)));
            Add("player/setWheelToken", "Set wheel tokens", (s, a, id) => Currency(s, id, a, 1, (acc, v) => acc.WheelTokens = Math.Max(0, v)));
            Add("player/unlockGod", "Unlock one god (name or number) or all", UnlockGod);
            Add("player/tutoStep", "Set the tutorial step", TutoStep);
            Add("player/tutoBlock", "Switch a tutorial block on or off", TutoBlock);
            Add("player/giveAllCards", "Give every card as many times as a deck may hold", GiveAllCards);
            Add("player/cardXP", "Set the experience of an evolutive card", CardXp);
            Add("player/seasonReward", "Set the best level and rank of a season, rewarded at the next login", SetSeasonReward);
            // Customisations (emotes, chat texts, pedestals, trophies) of the data, given to the admin's own account.
            Add("player/customisation", "Give a customisation", (s, a, id) => a.Length < 1 ? null : GiveCustomisations(s, new[] { int.Parse(a[0], CultureInfo.InvariantCulture) }, id));
            Add("player/customisationAll", "Give every customisation", (s, a, id) => GiveCustomisations(s, m_data.Customisations, id));
            Add("quest/listCurrent", "List the player's quests", (s, a, id) => string.Join("\n",
                s.Account.Quests.OrderBy(q => q.Key).Select(q => q.Key + "\tvalue=" + q.Value.Value + " state=" + q.Value.State + " seen=" + q.Value.Seen)));
            Add("quest/setValue", "Set the progress of a quest", QuestSetValue);
            Add("games/watch", "Watch a player's match", (s, a, id) => m_spectators.Watch(s, a.Length < 1 ? string.Empty : a[0]));
            Add("server/stats", "Statistics of the server", (s, a, id) => "accounts=" + m_accounts.All().Count);
        }

        private void Add(string name, string help, Command command)
        {
            m_commands[name] = new KeyValuePair<string, Command>(help, command);
        }

        public IEnumerable<string> CommandNames
        {
            get { return m_commands.Keys; }
        }

        public void Register(SpinServer server)
        {
            server.On<AdminPublicProtocol.AdminExecuteCmd>(OnExecute);
            server.On<AdminPublicProtocol.ListAllCommandsCmd>(OnListAll);
        }

        /// <summary>
        /// The message has no field to carry the names; the list is the output of the "help"
        /// command.
        /// </summary>
        private void OnListAll(ClientSession session, AdminPublicProtocol.ListAllCommandsCmd msg, CommonMessages.ServiceId serviceId)
        {
            session.Send(AdminPublicProtocol.ListAllCommandsEvent.DefaultInstance, serviceId);
        }

        private void OnExecute(ClientSession session, AdminPublicProtocol.AdminExecuteCmd msg, CommonMessages.ServiceId serviceId)
        {
            string[] words = (msg.Input ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            bool success = false;
            string info;
            KeyValuePair<string, Command> command;
            if (!session.Account.Admin)
                info = "Admin commands are for admin accounts only.";
            else if (words.Length == 0 || !m_commands.TryGetValue(words[0], out command))
                info = "Unknown command: " + (words.Length == 0 ? string.Empty : words[0]);
            else
            {
                lock (session.Account)
                {
                    try
                    {
                        info = command.Value(session, words.Skip(1).ToArray(), serviceId);
                        success = info != null;
                        if (info == null) info = "Bad arguments for " + words[0];
                    }
                    catch (FormatException)
                    {
                        info = "Bad arguments for " + words[0];
                    }
                }
            }
            session.Send(AdminPublicProtocol.AdminExecuteEvent.CreateBuilder().SetSuccess(success).SetInfo(info).Build(), serviceId);
        }

        private static string Currency(ClientSession session, CommonMessages.ServiceId serviceId, string[] args, int count, Action<Account, int> change)
        {
            if (args.Length < count) return null;
            Account account = session.Account;
            change(account, int.Parse(args[0], CultureInfo.InvariantCulture));
            session.Send(ProfileService.Balance(account), serviceId);
            session.Send(PlayerPublicProtocol.PlayerWheelTokensEvent.CreateBuilder().SetWheelTokens(account.WheelTokens).SetFromReward(false).Build(), serviceId);
            return "kamas=" + account.Kamas + " fragments=" + account.Fragments + " wheelTokens=" + account.WheelTokens;
        }

        private string UnlockGod(ClientSession session, string[] args, CommonMessages.ServiceId serviceId)
        {
            if (args.Length < 1) return null;
            Account account = session.Account;
            God god;
            IEnumerable<int> gods;
            if (args[0] == "all") gods = m_data.AvailableGods;
            else if (Enum.TryParse(args[0], true, out god) && god != God.None) gods = new[] { (int)god };
            else return null;
            ProfileService.UnlockGods(session, gods.ToList(), serviceId);
            return "unlocked: " + string.Join(", ", account.UnlockedGods.Select(g => ((God)g).ToString()));
        }

        private static string TutoStep(ClientSession session, string[] args, CommonMessages.ServiceId serviceId)
        {
            if (args.Length < 1) return null;
            session.Account.TutorialStep = int.Parse(args[0], CultureInfo.InvariantCulture);
            session.Send(TutorialService.State(session.Account), serviceId);
            return "tutorial step=" + session.Account.TutorialStep;
        }

        private static string TutoBlock(ClientSession session, string[] args, CommonMessages.ServiceId serviceId)
        {
            if (args.Length < 2) return null;
            int block = int.Parse(args[0], CultureInfo.InvariantCulture);
            if (bool.Parse(args[1])) session.Account.TutorialBlocks.Add(block);
            else session.Account.TutorialBlocks.Remove(block);
            session.Send(TutorialService.Blocks(session.Account), serviceId);
            return "tutorial blocks: " + string.Join(", ", session.Account.TutorialBlocks.OrderBy(b => b));
        }

        private string GiveAllCards(ClientSession session, string[] args, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            foreach (GameData.CardInfo card in m_data.Cards.Values)
            {
                int owned;
                account.Cards[card.Id] = Math.Max(account.Cards.TryGetValue(card.Id, out owned) ? owned : 0, m_data.MaxPerDeck(card));
            }
            session.Send(ProfileService.Cards(account.Cards, false), serviceId);
            return "cards: " + account.Cards.Values.Sum();
        }

        /// <summary>The levels reached give their cards and offerings, as experience bought does.</summary>
        private string CardXp(ClientSession session, string[] args, CommonMessages.ServiceId serviceId)
        {
            if (args.Length < 2) return null;
            int card = int.Parse(args[0], CultureInfo.InvariantCulture);
            if (card < 0 || !m_data.EvolutiveCards.ContainsKey((uint)card)) return null;
            EvolutiveCards.SetXp(session, m_data, new Dictionary<uint, int> { [(uint)card] = int.Parse(args[1], CultureInfo.InvariantCulture) }, null, serviceId);
            int xp = EvolutiveCards.Xp(session.Account, (uint)card);
            return "evolutive card " + card + ": xp=" + xp + " level=" + (EvolutiveCards.LevelAt(xp) + 1);
        }

        /// <summary>The season's reward waits for the account's next login: 10 kamas a level reached.</summary>
        private static string SetSeasonReward(ClientSession session, string[] args, CommonMessages.ServiceId serviceId)
        {
            if (args.Length < 3) return null;
            int season = int.Parse(args[0], CultureInfo.InvariantCulture);
            int level = int.Parse(args[1], CultureInfo.InvariantCulture);
            int rank = int.Parse(args[2], CultureInfo.InvariantCulture);
            if (season <= 0 || level < 0 || level > 30 || rank < 0) return null;
            session.Account.SeasonsToReward[(uint)season] = new SeasonReward { Level = (uint)level, Kamas = 10 * level };
            return "season " + season + ": level=" + level + " rank=" + rank + ", rewarded at the next login";
        }

        /// <summary>Adds the customisations the account lacks and tells the client of each, so it can be chosen (an id
        /// that the data lacks: bad arguments).</summary>
        private string GiveCustomisations(ClientSession session, IEnumerable<int> ids, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            if (ids.Any(i => !m_data.Customisations.Contains(i))) return null;
            foreach (int id in ids.Where(i => !account.Customisations.Contains(i)).ToList())
            {
                account.Customisations.Add(id);
                session.Send(PlayerPublicProtocol.CustomisationUnlockedEvent.CreateBuilder().SetCustomisationId(id).Build(), serviceId);
            }
            return "customisations: " + string.Join(", ", account.Customisations.OrderBy(c => c));
        }

        private string QuestSetValue(ClientSession session, string[] args, CommonMessages.ServiceId serviceId)
        {
            if (args.Length < 2) return null;
            uint id = uint.Parse(args[0], CultureInfo.InvariantCulture);
            QuestRecord quest;
            GameData.QuestData data = m_data.Quest(id);
            if (data == null || !session.Account.Quests.TryGetValue(id, out quest)) return null;
            QuestService.SetProgress(quest, data, int.Parse(args[1], CultureInfo.InvariantCulture));
            session.Send(QuestService.Quests(session.Account, m_data, UpdateReason.UPDATE, new[] { id }), serviceId);
            return "quest " + id + " value=" + quest.Value + " state=" + quest.State;
        }
    }
}
