/*
 * These tests cover the in-game console shell (command paths, help, tab completion, history and
 * quoted arguments), the plural-aware format provider, the tutorial step helper, and saving player
 * preferences. The shell tests use three dummy commands whose handlers record "name:arguments" in
 * m_ran. The shell's Log and LogError feed m_output and m_errors, and each test asserts on those
 * lists. The last two tests reset the engine first with EngineLoop.Reset.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Game.Main;
using Assets.Code.Game.Main.TutoStates;
using com.pelnerix.omg.data;
using Pelnerix.GameConsole;
using Pelnerix.OMG.Network;
using UnityEngine;
using Xunit;

namespace Pelnerix.Tests
{
    [Collection("Engine")]
    public class ConsoleOptionsTests
    {
        /// <summary>
        /// xUnit creates a new instance per test, so these lists start empty in every test.
        /// </summary>
        readonly List<string> m_output = new List<string>();
        readonly List<string> m_errors = new List<string>();
        readonly List<string> m_ran = new List<string>();

        Shell NewShell()
        {
            // '/' separates the parts of a command path, as in "quest/listAll".
            var shell = new Shell('/') { Log = m_output.Add, LogError = m_errors.Add };
            foreach (var name in new[] { "quest/listAll", "quest/reset", "player/listCardXP" })
                shell.RegisterCommand(new CommandDescr(name, "does " + name), cmd => m_ran.Add(cmd.Name + ":" + string.Join(",", cmd.Arguments)));
            return shell;
        }

        static void Type(Shell shell, string input)
        {
            // The input is set, then executed, as when a line is entered in the console.
            shell.Input = input;
            shell.Execute();
        }

        [Fact]
        public void Shell_finds_commands_by_full_path_and_from_current_directory()
        {
            var shell = NewShell();
            Type(shell, "quest/listAll 3");
            Type(shell, "cd quest");
            Type(shell, "reset");
            Type(shell, "/player/listCardXP");
            // After "cd quest", "reset" resolves from the current directory and is recorded as
            // typed. A leading "/" resolves from the root.
            Assert.Equal(new[] { "quest/listAll:3", "reset:", "/player/listCardXP:" }, m_ran);
            Assert.Empty(m_errors);

            Type(shell, "nothing");
            Assert.Equal("'nothing' is not a valid command.", Assert.Single(m_errors));
        }

        [Fact]
        public void Help_lists_every_command()
        {
            var shell = NewShell();
            Type(shell, "help");
            // Help writes the whole list as one output entry, built-in commands included.
            var listed = Assert.Single(m_output);
            Assert.Contains("quest/listAll", listed);
            Assert.Contains("player/listCardXP", listed);
            Assert.Contains("help", listed);
        }

        [Theory]
        [InlineData("quest/l", "quest/listAll")]
        [InlineData("q", "quest/")]
        [InlineData("pl", "player/listCardXP")]
        [InlineData("he", "help")]
        [InlineData("c", "cd")]
        public void Tab_completes_to_the_longest_common_prefix(string partial, string completed)
        {
            // A partial input is extended to the longest prefix shared by all matches. For
            // example, "q" becomes "quest/" because both quest commands share it, and "c" becomes
            // "cd".
            var shell = NewShell();
            shell.Input = partial;
            shell.Autocomplete();
            Assert.Equal(completed, shell.Input);
        }

        [Fact]
        public void Tab_on_a_complete_prefix_lists_the_candidates_and_unknown_input_is_an_error()
        {
            var shell = NewShell();
            shell.Input = "quest/";
            shell.Autocomplete();
            Assert.Equal("quest/", shell.Input);
            // When the input already equals the shared prefix, it is left as it is. The candidates
            // are logged in one entry, each after a newline.
            Assert.Equal("\nquest/listAll\nquest/reset", Assert.Single(m_output));

            shell.Input = "zz";
            shell.Autocomplete();
            // Input that matches no command is logged as the error "invalid input".
            Assert.Equal("invalid input", Assert.Single(m_errors));
        }

        [Theory]
        [InlineData("version", "version", new string[0])]
        [InlineData("give \"Big Card\" 2", "give", new[] { "Big Card", "2" })]
        [InlineData("say \"a b\" c \"d e f\"", "say", new[] { "a b", "c", "d e f" })]
        public void ConsoleCommand_splits_on_spaces_outside_quotes(string input, string name, string[] arguments)
        {
            // Quoted segments become one argument each, without their quotes. Unquoted spaces
            // split arguments.
            var cmd = new ConsoleCommand(input);
            Assert.Equal(name, cmd.Name);
            Assert.Equal(arguments, cmd.Arguments.ToArray());
        }

        [Fact]
        public void History_Up_recalls_last_commands_and_Down_comes_back()
        {
            var shell = NewShell();
            Type(shell, "quest/listAll");
            Type(shell, "quest/reset");
            // The same command is entered twice in a row. Going up from it, the next entry is
            // quest/listAll, so the repeat is kept only once.
            Type(shell, "quest/reset");

            shell.UpdateInputFromHistory(-1);
            Assert.Equal("quest/reset", shell.Input);
            shell.UpdateInputFromHistory(-1);
            Assert.Equal("quest/listAll", shell.Input);
            // Up at the oldest entry stays there, and Down moves back toward the most recent.
            shell.UpdateInputFromHistory(-1);
            Assert.Equal("quest/listAll", shell.Input);
            shell.UpdateInputFromHistory(+1);
            Assert.Equal("quest/reset", shell.Input);
        }

        [Theory]
        [InlineData("{0:?no card|# card|# cards}", 0, "no card")]
        [InlineData("{0:?no card|# card|# cards}", 1, "1 card")]
        [InlineData("{0:?no card|# card|# cards}", 5, "5 cards")]
        [InlineData("{0:?# card|# cards}", 1, "1 card")]
        [InlineData("{0:?# card|# cards}", 2, "2 cards")]
        [InlineData("{0:?# points}", 1, "1 points")]
        [InlineData("{0} cards", 3, "3 cards")]
        public void i18nFormatProvider_picks_the_plural_form(string format, int count, string expected)
        {
            // Pattern "?zero|one|many" replaces # with the count: 0 gives "no card", 1 gives "1
            // card", 5 gives "5 cards". With two forms, only one or many are told apart. A single
            // form is used for every count, giving "1 points".
            Assert.Equal(expected, string.Format(new i18nFormatProvider(), format, count));
        }

        [Fact]
        public void TutoHelper_never_goes_back_a_step()
        {
            EngineLoop.Reset();
            // The helper is called with a connection component in the scene.
            new GameObject("connection").AddComponent<OmgServerConnection>();
            var profile = new PlayerProfile(42, "tester");
            OmgMain.PlayerProfile = profile;
            profile.TutoStep = TutorialStep.Tuto3;

            // An earlier step than the current one is ignored.
            TutoHelper.UpdateTutoState(TutorialStep.Tuto2);
            Assert.Equal(TutorialStep.Tuto3, profile.TutoStep);

            // A later step replaces the current one.
            TutoHelper.UpdateTutoState(TutorialStep.Tuto3Reward);
            Assert.Equal(TutorialStep.Tuto3Reward, profile.TutoStep);
        }

        [Fact]
        public void PlayerPreferences_are_saved_and_read_back_after_a_restart()
        {
            EngineLoop.Reset();
            // Clearing the stored preferences makes Load fall back to defaults, where the music
            // volume is 1.
            PlayerPrefs.DeleteAll();
            PlayerPreferences.Load();
            Assert.Equal(1f, PlayerPreferences.MusicVolume);

            PlayerPreferences.MusicVolume = 0.25f;
            PlayerPreferences.LastLangCode = "FR";
            PlayerPreferences.SpectatorAllowed = false;
            PlayerPreferences.Save();
            // Changed after Save, so this value is never stored and must be lost on reload.
            PlayerPreferences.MusicVolume = 0.9f;

            // Resetting the engine plays the part of a restart. Only the saved values must come
            // back from Load.
            EngineLoop.Reset();
            PlayerPreferences.Load();
            Assert.Equal(0.25f, PlayerPreferences.MusicVolume);
            Assert.Equal("FR", PlayerPreferences.LastLangCode);
            Assert.False(PlayerPreferences.SpectatorAllowed);
        }
    }
}
