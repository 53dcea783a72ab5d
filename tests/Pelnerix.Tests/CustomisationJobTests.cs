// End-to-end test of the customisation job, from the deck choice of the running program against the server
// stand-in (GameSession): the customisation panel's emotes, pedestals and trophies chosen, the locked
// pedestal given by the admin command, the choice previewed, saved and taken into the match.
using System.Linq;
using Assets.Code.Game.Main.FightStates;
using Assets.Code.Game.UI.Custo;
using com.pelnerix.omg.data;
using Pelnerix.Boot;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Pelnerix.Tests
{
    [Collection("Engine")]
    public class CustomisationJobTests
    {
        static string Sprite(string path)
        {
            var image = BootScene.Find(path);
            return image == null || image.GetComponent<UISpriteRenderer>().sprite == null ? null : image.GetComponent<UISpriteRenderer>().sprite.name;
        }

        static bool[] Toggles(string layout)
        {
            return BootScene.Find(layout).GetComponentsInChildren<Toggle>().Where(t => t.interactable).Select(t => t.isOn).ToArray();
        }

        [Fact]
        public void UnlockedPedestalChosenInThePanelIsPreviewedSavedAndTakenIntoTheMatch()
        {
            using (var game = GameSession.Start())
            {
                game.LoginToMainMenu("admin", "admin");
                ShopJobTests.ConsoleCommand(game, "player/customisation 913");
                ShopJobTests.Click(game, "mainmenuui(Clone)/playButton");
                Assert.True(game.WaitUntil(() => BootScene.Find("matchmakingui(Clone)/playButton") is GameObject play && play.GetComponent<Button>().interactable), game.Diag());
                ShopJobTests.Click(game, "matchmakingui(Clone)/custoButton");
                Assert.True(game.WaitUntil(GameSession.IsOpen<CustoUI>), game.Diag());

                // The four default emotes are chosen; with one taken off, the pedestals' tab is refused with the popup.
                Assert.Equal(new[] { true, true, true, true }, Toggles("custoui(Clone)/dialogWindow/emoteLayout"));
                ShopJobTests.Click(game, "emoteLayout/emotePrefab(Clone)[1]/toggle");
                ShopJobTests.Click(game, "custoui(Clone)/pedestalToggle");
                Assert.True(game.WaitUntil(() => BootScene.Tree().Contains(GameSingleton.GetText(i18nTextKey.CUSTO_WARNING_NOT_ENOUGHT_EMOTES, 4))), game.Diag());
                Assert.Null(BootScene.Find("custoui(Clone)/pedestalWindow"));
                ShopJobTests.Click(game, "PopupInfoUI(Clone)/buttonOk");
                ShopJobTests.Click(game, "emoteLayout/emotePrefab(Clone)[1]/toggle");

                // The pedestals' tab lists the default pedestal (chosen) and the one given; the trophy is chosen.
                ShopJobTests.Click(game, "custoui(Clone)/pedestalToggle");
                Assert.True(game.WaitUntil(() => BootScene.Find("custoui(Clone)/pedestalWindow") != null), game.Diag());
                Assert.Equal(new[] { true, false }, Toggles("pedestalWindow/pedestalLayout"));
                Assert.Equal(new[] { true }, Toggles("pedestalWindow/trophyLayout"));
                ShopJobTests.Click(game, "pedestalLayout/pedestalPrefab(Clone)[2]/toggle");
                Assert.True(game.WaitUntil(() => Sprite("custoui(Clone)/godCustoPreview/pedestalImage") == "pedestal_913_preview"), game.Diag());

                // Return closes the panel, saves the slots and shows the pedestal in the deck choice's preview.
                ShopJobTests.Click(game, "custoui(Clone)/returnButton");
                Assert.True(game.WaitUntil(() => BootScene.Find("custoui(Clone)") == null
                    && Sprite("matchmakingui(Clone)/godCustoPreview/pedestalImage") == "pedestal_913_preview"), game.Diag());
                Assert.Equal(913u, PlayerPreferences.GetSelectedCusto(God.Iop, CustomisationSlotType.Pedestal));

                // The slots go with the game's creation: the match's fighter has the pedestal, its fast chat the emotes.
                ShopJobTests.Click(game, "matchmakingui(Clone)/playButton");
                ShopJobTests.Click(game, "confirmButtonAlert/button");
                Assert.True(game.WaitUntil(() => MatchSession.Fight != null && MatchSession.Fight.CurrentState is MyTurnFightState), game.Diag());
                Assert.Equal(913u, OmgMain.FightInfo.Allied.Customisations.pedestal.Id.Value);
                ShopJobTests.Click(game, "fastchatui(Clone)/openButton");
                Assert.Equal("EMOTE_Smile", BootScene.Find("choicesAnimator/EMOTE_1/text").GetComponent<Text>().text);
                Assert.Empty(game.Exceptions);
            }
        }
    }
}
