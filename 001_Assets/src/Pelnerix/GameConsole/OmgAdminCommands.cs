/*
 * Declares the admin console commands for the shell and a few aliases built from them.
 * RegisterCommands adds each command with its slash-separated name, help text and argument
 * descriptors, all sharing the handler CommandHandler.DistantExecution, so no command logic lives
 * here. RegisterAliases adds commands whose own handlers replay several of those command lines in
 * order through Shell.Execute, so it relies on commands with those names being registered on the
 * same shell.
 */
namespace Pelnerix.GameConsole
{
    public static class OmgAdminCommands
    {
        public static void RegisterCommands(Shell shell)
        {
            // The add commands take a signed delta, where a negative value removes, while the
            // matching set commands take an absolute value; the same pair repeats for fragments
            // and wheel tokens.
            shell.RegisterCommand(
                    new CommandDescr("player/addKama",
                                     "Add kamas (can be <0 to remove some kama)",
                                     new ArgsDescr("quantity", "How much kamas we add to the current player's kamas.")
                        ),
                    CommandHandler.DistantExecution);

            // setKama overwrites the balance outright rather than adjusting it, so its value
            // argument is the final amount.
            shell.RegisterCommand(
                    new CommandDescr("player/setKama",
                                     "Set kamas of the current player",
                                     new ArgsDescr("value", "New kamas value of the current player.")
                        ),
                    CommandHandler.DistantExecution);

            shell.RegisterCommand(
                    new CommandDescr("player/addFragment",
                                     "Add fragments (can be <0 to remove some fragment)",
                                     new ArgsDescr("quantity", "How much fragments we add to the current player's fragments.")
                        ),
                    CommandHandler.DistantExecution);

            shell.RegisterCommand(
                    new CommandDescr("player/setFragment",
                                     "Set fragment of the current player",
                                     new ArgsDescr("value", "New fragments value of the current player.")
                        ),
                    CommandHandler.DistantExecution);


            // Wheel tokens repeat the kama pattern: a signed delta for add and an absolute value
            // for set.
            shell.RegisterCommand(
                    new CommandDescr("player/addWheelToken",
                                     "Add wheel tokens (can be <0 to remove some wheel tokens)",
                                     new ArgsDescr("quantity", "How much wheel tokens we add to the current player's wheel token.")
                        ),
                    CommandHandler.DistantExecution);

            shell.RegisterCommand(
                    new CommandDescr("player/setWheelToken",
                                     "Set wheel token of the current player",
                                     new ArgsDescr("value", "New wheel token value of the current player.")
                        ),
                    CommandHandler.DistantExecution);
            
            // Takes no arguments and only reads the run count; setWheelRuns below overwrites it,
            // and there is no add variant for runs.
            shell.RegisterCommand(
                    new CommandDescr("player/getWheelRunsCount",
                                     "Return the number of krosmic wheel runs" ),
                    CommandHandler.DistantExecution);

            shell.RegisterCommand(
                    new CommandDescr("player/setWheelRuns",
                                     "Set the number of runs of the krosmic wheel for the current player",
                                     new ArgsDescr("value", "New number of runs.")
                        ),
                    CommandHandler.DistantExecution);

            // The god argument names a single god; the godmode alias passes "all" to unlock every
            // god, as the help text allows.
            shell.RegisterCommand(
                    new CommandDescr("player/unlockGod",
                                     "Unlock one or all gods",
                                     new ArgsDescr("god", "The god to unlock.")
                        ),
                    CommandHandler.DistantExecution);

            // Only moves the step counter; per the help text, rewards of skipped steps are not
            // granted, and the tuto-done alias pairs it with tutoBlock calls.
            shell.RegisterCommand(
                    new CommandDescr("player/tutoStep",
                                     "Set the tutorial step (it does NOT give the rewards of the previous step)",
                                     new ArgsDescr("step", "God who will received the xp")
                        ),
                    CommandHandler.DistantExecution);

            // Takes two positional arguments in the order the ArgsDescr entries are listed, block
            // id then a boolean, so a command line reads "player/tutoBlock 3 true".
            shell.RegisterCommand(
                    new CommandDescr("player/tutoBlock",
                                     "Switch on/off the tutorial block",
                                     new ArgsDescr("block", "the blockId"),
                                     new ArgsDescr("on", "true to validate the tutorial block")
                        ),
                    CommandHandler.DistantExecution);

            // The reason argument is given as a SessionCloseReason value.
            shell.RegisterCommand(
                    new CommandDescr("player/disconnect",
                                     "Disconnect the client, with a given reason",
                                     new ArgsDescr("reason", "The reason of the disconnection, a SessionCloseReason")
                        ),
                    CommandHandler.DistantExecution);

            // Commands registered without ArgsDescr entries take no arguments.
            shell.RegisterCommand(
                    new CommandDescr("player/giveAllCards",
                                     "Give all cards" ),
                    CommandHandler.DistantExecution);

            // cardId is the unique id of one evolutive card, and xp is the value set, not an
            // amount added.
            shell.RegisterCommand(
                    new CommandDescr("player/cardXP",
                                     "Change xp of a card",
                                     new ArgsDescr("cardId", "UID of the evolutive card"),
                                     new ArgsDescr("xp", "new XP value")),
                    CommandHandler.DistantExecution);

            // The ranges in the help text (season above 0, level 0 to 30, rank from 0) are only
            // documentation; nothing here validates the arguments.
            shell.RegisterCommand(
                    new CommandDescr("player/seasonReward",
					                                     "Change your bestLevel for a given season",
					                                     new ArgsDescr("seasonId", "Season Id ( above 0)"),
					                                     new ArgsDescr("level", "best level (between 0 and 30)"),
                                            new ArgsDescr("rank", "best rank (from 0)")),
                    CommandHandler.DistantExecution);

            // customisation grants one item by id, while customisationAll grants all of them and
            // takes no argument.
            shell.RegisterCommand(
                    new CommandDescr("player/customisation",
					                                    "Donne une custo au joueur.",
						                                new ArgsDescr("custoId", "Customisation Id")),
                    CommandHandler.DistantExecution);

            shell.RegisterCommand(
                    new CommandDescr("player/customisationAll",
					                                    "Donne toutes les customisations"),
                    CommandHandler.DistantExecution);

            // listCurrent gives the quest ids that setValue, remove, restart and replaceQuest
            // expect.
            shell.RegisterCommand(
                    new CommandDescr("quest/listCurrent",
                                    "List current quests of the player"),
                    CommandHandler.DistantExecution);

            // Overwrites the quest's progression counter with the given value instead of adding to
            // it.
            shell.RegisterCommand(
                    new CommandDescr("quest/setValue",
                                    "Change the progression value for a quest",
                                    new ArgsDescr("questId", "Id of the quest to modify"),
                                    new ArgsDescr("value", "New progression value for the quest")),                                    
                    CommandHandler.DistantExecution);

            // The rewind commands have an empty description, so their help comes only from the
            // argument text; duration is a count with a unit, such as 2day or 3hour.
            shell.RegisterCommand(
                    new CommandDescr("quest/rewindStartDate", string.Empty,
                                    new ArgsDescr("questId", "Id of the quest to modify"),
                                    new ArgsDescr("duration", "How much we rewind the start date. Should be: Xday; Yhour; Xweek; ... ")),                                    
                    CommandHandler.DistantExecution);

            shell.RegisterCommand(
                    new CommandDescr("quest/rewindSuccessDate", string.Empty,
                                    new ArgsDescr("questId", "Id of the quest to modify"),
                                    new ArgsDescr("duration", "How much we rewind the success date. Should be: Xday; Yhour; Xweek; ... ")),                                    
                    CommandHandler.DistantExecution);

            // Per the argument help, the first id comes from listCurrent and the second from
            // listAll.
            shell.RegisterCommand(
                    new CommandDescr("quest/replaceQuest", string.Empty,
                                    new ArgsDescr("questId", "Id of the quest to remove. (Use 'listCurrent' to know the valid ids)"),
                                    new ArgsDescr("newQuestId", "Id of the new quest to modify. (Use 'listAll' to know the valid ids)")),                                    
                    CommandHandler.DistantExecution);

            // remove erases the quest as if it was never received, whereas restart keeps it,
            // resets its value to the initial one and marks it running, per the two help texts.
            shell.RegisterCommand(
                    new CommandDescr("quest/remove",
                                    "Remove the quest. The command 'restart' reset the quest, and let it running, whereas the 'remove' command remove the quest (== you never had this quest)",
                                    new ArgsDescr("questId", "Id of the quest to remove. (Use 'listCurrent' to know the valid ids)")),
                    CommandHandler.DistantExecution);

            shell.RegisterCommand(
                    new CommandDescr("quest/restart",
                                    "Start a quest (or restart if already running = set the value to initial value, mark as running)",
                                    new ArgsDescr("questId", "Id of the quest to start. (Use 'listCurrent' to know the valid ids)")),
                    CommandHandler.DistantExecution);

            // No description and no arguments, so the help listing shows only its name.
            shell.RegisterCommand(
                    new CommandDescr("quest/removeAll", string.Empty),
                    CommandHandler.DistantExecution);


            // lockInfo reports whether only admins may connect; lock and unlock switch that mode.
            shell.RegisterCommand(
                    new CommandDescr("server/lockInfo",
                                     "Indicates wether the server is opened to admin only"),
                    CommandHandler.DistantExecution);

            // The secretAnswer argument is a confirmation prompt in the help text against running
            // the command by mistake; this registration does not check the answer.
            shell.RegisterCommand(
                    new CommandDescr("server/lock",
                                     "Lock connections to admins only",
                                     new ArgsDescr("secretAnswer", "Just to prevent any mistake... 5x9 ?")),
                    CommandHandler.DistantExecution);

            shell.RegisterCommand(
                    new CommandDescr("server/unlock",
                                     "Unlock connections (admins and non admins can connect)",
                                     new ArgsDescr("secretAnswer", "Just to prevent any mistake... 6x8 ?")),
                    CommandHandler.DistantExecution);

            shell.RegisterCommand(
                    new CommandDescr("server/stats",
                                     "Display some statistics about the server"),
                    CommandHandler.DistantExecution);

            // watch takes the name of the target to spectate.
            shell.RegisterCommand(
                    new CommandDescr("games/watch",
                                     "Run spectator mode",
                                     new ArgsDescr("name", "name of the target to watch")),
                    CommandHandler.DistantExecution);

			// allowSpectator takes true or false to switch spectator mode on or off.
			shell.RegisterCommand(
					new CommandDescr("games/allowSpectator",
					                 "allow spectator mode",
					                 new ArgsDescr("allow", "true to allow spectator mode")),
					CommandHandler.DistantExecution);
        }

        /// <summary>
        /// Alias handlers ignore their own arguments and replay fixed command lines, so each alias
        /// behaves like typing those lines in sequence.
        /// </summary>
        public static void RegisterAliases(Shell shell)
        {
		    shell.RegisterCommand(
				new CommandDescr("godmode", "Unlock all gods, all cards, all cardbacks, give 1M kamas"),
				cmd =>
				{
					// Runs four command lines in this order, each through the same shell the alias
					// is registered in.
					Shell.Execute(shell, "player/addKama 10000000");
					Shell.Execute(shell, "player/giveAllCards");
					Shell.Execute(shell, "player/unlockGod all");
					Shell.Execute(shell, "player/addCardback all");
				});
            
            shell.RegisterCommand(
                    new CommandDescr("player/tuto-done",
                                     "Terminate tutorial"),
                    delegate
                    {
                        // Sets the tutorial step first, then validates blocks 0 to 11 with one
                        // call each, because tutoBlock takes a single block per call.
                        Shell.Execute(shell, "player/tutoStep 14");
                        Shell.Execute(shell, "player/tutoBlock 0 true");
                        Shell.Execute(shell, "player/tutoBlock 1 true");
                        Shell.Execute(shell, "player/tutoBlock 2 true");
                        Shell.Execute(shell, "player/tutoBlock 3 true");
                        Shell.Execute(shell, "player/tutoBlock 4 true");
                        Shell.Execute(shell, "player/tutoBlock 5 true");
                        Shell.Execute(shell, "player/tutoBlock 6 true");
                        Shell.Execute(shell, "player/tutoBlock 7 true");
                        Shell.Execute(shell, "player/tutoBlock 8 true");
                        Shell.Execute(shell, "player/tutoBlock 9 true");
                        Shell.Execute(shell, "player/tutoBlock 10 true");
                        Shell.Execute(shell, "player/tutoBlock 11 true");
                });
        }
    }
}
