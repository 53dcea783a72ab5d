// The host's part of the start (what the engine does in a real build): the server stand-in, the run
// folder, the boot scene's root objects, and the player's input passed to the UI. Shared by
// Program (examples/Boot) and the start test.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Assets.Art.UI.NewUI.Code.MainMenu;
using Assets.Code.Chat;
using Assets.Code.Core;
using Assets.Code.Core.UI;
using Assets.Code.Game.Main;
using Pelnerix.OMG.Audio;
using Pelnerix.OMG.Network;
using Pelnerix.ServerStandIn;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

namespace Pelnerix.Boot
{
    public static class BootScene
    {
        /// <summary>The auth scheme the boot scene's connection asks for (UserPasswordCredentials' encrypted one).</summary>
        public const string Scheme = "pelnerix-login-password";

        /// <summary>The folder holding 001_Assets (searched up from the program and the working folder).</summary>
        public static string RepoRoot()
        {
            foreach (var start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
                for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                    if (Directory.Exists(Path.Combine(d.FullName, "001_Assets"))) return d.FullName;
            throw new DirectoryNotFoundException("001_Assets not found above " + AppContext.BaseDirectory);
        }

        static string StreamingSource { get { return Path.Combine(RepoRoot(), "001_Assets", "config", "StreamingAssets"); } }

        /// <summary>The port of the first server of the shipped server list (127.0.0.1:PORT).</summary>
        public static int ConfiguredHttpPort()
        {
            var m = Regex.Match(File.ReadAllText(Path.Combine(StreamingSource, "ServerList.json")), @"127\.0\.0\.1:(\d+)");
            return m.Success ? int.Parse(m.Groups[1].Value) : 0;
        }

        /// <summary>Starts the server stand-in on 127.0.0.1 (0: a free port) with a few accounts.</summary>
        public static GameServer StartServer(int httpPort, int tcpPort = 0)
        {
            var server = new GameServer(Path.Combine(RepoRoot(), "001_Assets", "data", "bundles")).Start(httpPort, tcpPort);
            server.Accounts.Add(new Account { Login = "player", Password = "player", Nickname = "Player", TutorialStep = 14, Kamas = 1000 });
            server.Accounts.Add(new Account { Login = "admin", Password = "admin", Nickname = "Admin", TutorialStep = 14, Admin = true, Kamas = 100000 });
            server.Accounts.Add(new Account { Login = "newbie", Password = "newbie" });
            return server;
        }

        /// <summary>Copies the shipped streaming assets into the run folder, pointed at the stand-in's HTTP port.</summary>
        public static void PrepareRunFolder(int httpPort)
        {
            var target = Application.streamingAssetsPath;
            foreach (var file in Directory.GetFiles(StreamingSource, "*", SearchOption.AllDirectories))
            {
                var dest = Path.Combine(target, Path.GetRelativePath(StreamingSource, file));
                Directory.CreateDirectory(Path.GetDirectoryName(dest));
                File.WriteAllText(dest, Regex.Replace(File.ReadAllText(file), @"127\.0\.0\.1:\d+", "127.0.0.1:" + httpPort));
            }
        }

        /// <summary>Creates the boot scene's root objects; their Awake runs now, Start on the first frame.</summary>
        public static void CreateRootObjects(string scheme = Scheme)
        {
            RegisterAnimatorControllers();
            RegisterPrefabValues();
            WirePrefabs();
            var root = new GameObject("GameSingleton");
            root.SetActive(false);
            var singleton = root.AddComponent<GameSingleton>();
            var eventSystem = Child(root, "EventSystem", typeof(EventSystem), typeof(StandaloneInputModule), typeof(StandaloneNavigation), typeof(RaycasterManager));
            var cameraUI = Child(root, "CameraUI", typeof(Camera));
            var cameraBoard = Child(root, "CameraBoard", typeof(Camera), typeof(BlurOptimized));
            cameraBoard.GetComponent<BlurOptimized>().enabled = false;
            // The board's camera is the scene's main camera, in front of the board.
            cameraBoard.tag = "MainCamera";
            cameraBoard.transform.position = new Vector3(0f, 0f, -10f);
            Canvas Canvas(string name) { return Child(root, name, typeof(Canvas), typeof(CanvasScaler), typeof(GraphicRaycaster)).GetComponent<Canvas>(); }
            var canvasUIWorld = Canvas("CanvasUIWorld");
            var canvasUI = Canvas("CanvasUI");
            var canvasUITop = Canvas("CanvasUITop");
            var canvasUIOverlay = Canvas("CanvasUIOverlay");
            // The version label that GameSingleton destroys once the data has loaded.
            Child(canvasUITop.gameObject, "Version", typeof(Text), typeof(GameSingleton).Assembly.GetType("Version", true));

            SetField(singleton, "m_eventSystem", eventSystem.GetComponent<EventSystem>());
            SetField(singleton, "m_inputModule", eventSystem.GetComponent<StandaloneInputModule>());
            SetField(singleton, "m_standaloneNavigation", eventSystem.GetComponent<StandaloneNavigation>());
            SetField(singleton, "m_cameraUI", cameraUI.GetComponent<Camera>());
            SetField(singleton, "m_cameraBoard", cameraBoard.GetComponent<Camera>());
            SetField(singleton, "m_canvasUIWorld", canvasUIWorld);
            SetField(singleton, "m_canvasUI", canvasUI);
            SetField(singleton, "m_canvasUITop", canvasUITop);
            SetField(singleton, "m_canvasUIOverlay", canvasUIOverlay);
            root.SetActive(true);

            new GameObject("Managers", typeof(MemoryManager), typeof(Sequencer), typeof(ScriptManager));
            new GameObject("AudioManager", typeof(AudioManager));
            var connection = new GameObject("OmgServerConnection");
            connection.SetActive(false);
            JsonUtility.FromJsonOverwrite("{\"scheme\":\"" + scheme + "\"}", connection.AddComponent<OmgServerConnection>());
            connection.SetActive(true);
            // The chat's connection asks for the same scheme as the game's.
            var chat = new GameObject("Chat");
            chat.SetActive(false);
            JsonUtility.FromJsonOverwrite("{\"scheme\":\"" + scheme + "\"}", chat.AddComponent<ChatConnection>());
            chat.AddComponent<Chat>();
            chat.AddComponent<OmgChatConnector>();
            chat.SetActive(true);
            new GameObject("MainStateMachine", typeof(MainStateMachine));
            CreateSuperUserActivator();
        }

        /// <summary>The key that opens the game console (the activator's shortcut).</summary>
        public const KeyCode ConsoleKey = KeyCode.F1;
        /// <summary>The keys that open the card dropper and the cheat keys' window.</summary>
        public const KeyCode CardDropperKey = KeyCode.F2, CheatKeysKey = KeyCode.F3;
        /// <summary>The cheat key (held with a click on the board, the cheat keys' window open) and the card it plays.</summary>
        public const KeyCode CheatKey = KeyCode.Alpha1;
        public const uint CheatKeyCard = 105;

        // The designers' windows: the log viewer, and the game console, the card dropper and the cheat keys, each opened by its shortcut key.
        static void CreateSuperUserActivator()
        {
            var root = new GameObject("SuperUserActivator");
            Child(root, "Reporter", typeof(Reporter));
            var console = Child(root, "GameConsole", typeof(Pelnerix.GameConsole.GameConsoleUI), typeof(Pelnerix.GameConsole.GameConsoleCommandLoader));
            var dropper = Child(root, "CardDropper", typeof(CardDropper));
            var cheatKeys = Child(root, "CheatKeys", typeof(CheatKeys));
            // The cheat key's card: the scene's reference to the shipped trading card asset (its data loads with the data bundle).
            var card = ScriptableObject.CreateInstance<TradingCardAsset>();
            card.name = "tradingcard_" + CheatKeyCard;
            JsonUtility.FromJsonOverwrite("{\"m_uuid\":" + CheatKeyCard + "}", card);
            var cheat = new CheatKeys.Shortcut();
            SetField(cheat, "m_key", CheatKey);
            SetField(cheat, "m_card", card);
            SetField(cheatKeys.GetComponent<CheatKeys>(), "m_shortcuts", new System.Collections.Generic.List<CheatKeys.Shortcut> { cheat });

            var activator = root.AddComponent<SuperUserActivator>();
            var shortcutType = typeof(SuperUserActivator).GetNestedType("Shortcut", BindingFlags.NonPublic);
            var list = (System.Collections.IList)Activator.CreateInstance(typeof(System.Collections.Generic.List<>).MakeGenericType(shortcutType));
            foreach (var (key, window) in new (KeyCode, SuperUserWindow)[] { (ConsoleKey, console.GetComponent<Pelnerix.GameConsole.GameConsoleUI>()),
                (CardDropperKey, dropper.GetComponent<CardDropper>()), (CheatKeysKey, cheatKeys.GetComponent<CheatKeys>()) })
            {
                var shortcut = Activator.CreateInstance(shortcutType, true);
                SetField(shortcut, "m_key", key);
                SetField(shortcut, "m_window", window);
                list.Add(shortcut);
            }
            SetField(activator, "m_shortcuts", list);
        }

        /// <summary>Serialized values the game's prefabs hold that its code reads, given to the engine stand-in.</summary>
        public static void RegisterPrefabValues()
        {
            // The options menu: its category buttons, each showing its page (the audio settings).
            Placeholders.PrefabContents[typeof(OptionUI)] = ui =>
            {
                var audio = (OptionCategoryAudio)Placeholders.AddChild(ui, typeof(OptionCategoryAudio), "audio");
                foreach (var dropdown in audio.GetComponentsInChildren<Dropdown>(true)) dropdown.AddOptions(new System.Collections.Generic.List<string> { "yes", "no" });
                var button = (OptionCategoryButton)Placeholders.AddChild(ui, typeof(OptionCategoryButton), "audioButton");
                SetField(button, "m_category", audio);
                SetField(ui, "m_categoryButtons", new[] { button });
            };
            // The counters' cap (a greater value shows as "99+").
            Placeholders.PrefabContents[typeof(Assets.Art.UI.NewUI.Code.Common.Counter)] = c => JsonUtility.FromJsonOverwrite("{\"m_maxValue\":99}", c);
            // The quest cards' intro text keys, by quest kind.
            Placeholders.PrefabContents[typeof(ChallengeUI)] = c => JsonUtility.FromJsonOverwrite("{\"m_introTextForOnceTuto\":\"TUTORIAL_CHALLENGE\",\"m_introTextForOnceOther\":\"ECAFLIPS_CHALLENGE\",\"m_introTextForEveryDay\":\"QUEST_DAILY\",\"m_introTextForOther\":\"QUEST_DAILY\"}", c);
            // The collection's card list slots: which kind of slot each prefab is (CardListSlot.SlotType).
            Placeholders.PrefabContents[typeof(CardListCardSlot)] = c => JsonUtility.FromJsonOverwrite("{\"m_type\":" + (int)CardListSlot.SlotType.Card + "}", c);
            Placeholders.PrefabContents[typeof(CardListEmptySlot)] = c => JsonUtility.FromJsonOverwrite("{\"m_type\":" + (int)CardListSlot.SlotType.Empty + "}", c);
            // The deck choice's custom deck slots (three a god).
            // The buy button of a locked god's preset sits in the buy part, hidden with it for an unlocked god.
            Placeholders.PrefabContents[typeof(DeckSelection)] = c =>
            {
                SetField(c, "m_deckCustomSlots",
                    Enumerable.Range(1, 3).Select(i => (DeckCustomSlot)Placeholders.AddChild(c, typeof(DeckCustomSlot), "deckCustomSlot" + i)).ToArray());
                ((Component)GetField(c, "m_buyButton")).transform.SetParent(((GameObject)GetField(c, "m_buyPrecoObject")).transform, false);
            };
            // A custom deck slot's deck (name, picture, border, invalid mark) is on its toggle, hidden with it once the slot is empty.
            Placeholders.PrefabContents[typeof(DeckCustomSlot)] = slot =>
            {
                foreach (var field in new[] { "m_name", "m_illustration", "m_border", "m_invalidDeckImage" })
                    ((Component)GetField(slot, field)).transform.SetParent(((Component)GetField(slot, "m_toggleAnimated")).transform, false);
            };
            // The deck choice's god buttons (one a god of the data).
            Placeholders.PrefabContents[typeof(GodSelection)] = c => SetField(c, "m_godButtons",
                Enumerable.Range(1, 3).Select(i => (GodButton)Placeholders.AddChild(c, typeof(GodButton), "godButton" + i)).ToArray());
            // The match's board: its cells, 10 lines of 5, each at its place on the board.
            Placeholders.PrefabContents[typeof(BoardCellCollection)] = c => SetField(c, "m_cells", Enumerable.Range(0, 50).Select(i =>
            {
                var iso = (StaticIsoObject)Placeholders.AddChild(c, typeof(StaticIsoObject), "cell" + i);
                iso.LocalIsoPosition = new Vector3(i / 5, i % 5, 0f);
                return new BoardCell { gameObject = iso.gameObject, transform = iso.transform, isoObject = iso, tintGroup = iso.GetComponent<TintedSpriteRendererGroup>() };
            }).ToArray());
            // A pile's viewer (the graveyard's): its card slot's size, the scroll area's size, its two end piles at its
            // edges, the space between cards and how many show in each end's pile; its canvas units are a hundredth of
            // the world's (the scale its layout works with).
            Placeholders.PrefabContents[typeof(PilePreview)] = c =>
            {
                var slot = (Component)GetField(c, "m_cardPilePrefab");
                ((RectTransform)slot.transform).sizeDelta = new Vector2(160f, 240f);
                slot.gameObject.SetActive(false);
                foreach (var field in new[] { "m_scrollRect", "m_resizableContent" })
                    ((RectTransform)((Component)GetField(c, field)).transform).sizeDelta = new Vector2(1600f, 240f);
                ((RectTransform)GetField(c, "m_rightDummy")).anchorMin = ((RectTransform)GetField(c, "m_rightDummy")).anchorMax = new Vector2(1f, 0.5f);
                ((RectTransform)GetField(c, "m_leftDummy")).anchorMin = ((RectTransform)GetField(c, "m_leftDummy")).anchorMax = new Vector2(0f, 0.5f);
                JsonUtility.FromJsonOverwrite("{\"m_space\":10,\"m_deltaDistanceToBePiled\":10,\"m_pileOffset\":20,\"m_nbElementVisibleInPile\":3,\"m_fadeToPileDistanceFactor\":1,\"m_fadeInPileDistanceFactor\":1}", c);
                c.transform.localScale = Vector3.one * 0.01f;
                ((RectTransform)c.transform).sizeDelta = new Vector2(1600f, 240f);
            };
                        // The match's fast chat: in its choices panel, a button for each fast chat text and emote.
            Placeholders.PrefabContents[typeof(FastChatUI)] = ui =>
            {
                var panel = (Animator)GetField(ui, "m_choicesAnimator");
                var entryType = typeof(FastChatUI).GetNestedType("Entry", BindingFlags.NonPublic);
                var texts = Enumerable.Range((int)com.pelnerix.omg.data.FastChatEntry.TEXT_1, 10).Select(i => (com.pelnerix.omg.data.FastChatEntry)i).ToList();
                var entries = Array.CreateInstance(entryType, texts.Count);
                for (int i = 0; i < texts.Count; i++)
                {
                    var entry = Activator.CreateInstance(entryType, true);
                    SetField(entry, "m_chatEntry", texts[i]);
                    SetField(entry, "m_button", Placeholders.AddChild(panel, typeof(FastChatMessageBtn), texts[i].ToString()));
                    entries.SetValue(entry, i);
                }
                SetField(ui, "m_entries", entries);
            };
            // The match's HUD: the places the cards' animations start from and go to.
            Placeholders.PrefabContents[typeof(FrontGameUI)] = ui =>
            {
                foreach (CardKeyLocation key in Enum.GetValues(typeof(CardKeyLocation)))
                    JsonUtility.FromJsonOverwrite("{\"m_key\":" + (int)key + "}", Placeholders.AddChild(ui, typeof(CardKeyLocationBehaviour), key.ToString()));
                // One player hand, moved under the HUD in use; the cards' animations go to it and the opponent's.
                var hand = ((LocalPlayerHUD)GetField(ui, "m_playerHud")).PlayerHandView;
                SetField(hand.HandViewLayout, "m_playerSide", true);
                ((LocalPlayerHUD)GetField(ui, "m_playerHudMobile")).PlayerHandView = hand;
                var animations = GetField(ui, "m_cardAnimationController");
                SetField(animations, "_playerHand", hand.gameObject);
                SetField(animations, "_opponentHand", ((HandView)GetField(ui, "m_opponentHandView")).gameObject);
                // Each HUD shows its fighter's nickname and action points and holds the hand of its action point reserve (the player's on the player's side).
                foreach (var hud in ui.GetComponentsInChildren<PlayerHUD>(true))
                {
                    var reserve = (HandView)GetField(hud.PlayerInfos, "m_paReserveHandView");
                    foreach (var field in new[] { "m_nickname", "m_paCount", "m_paReserveHandView" })
                        ((Component)GetField(hud.PlayerInfos, field)).transform.SetParent(hud.transform, false);
                    SetField(reserve.HandViewLayout, "m_playerSide", hud is LocalPlayerHUD);
                }
            };
            // The action point reserve's card shows its count.
            Placeholders.PrefabContents[typeof(CardView_BonusPa)] = card => SetField(card, "m_paTexts", new[] { (Text)Placeholders.AddChild(card, typeof(Text), "paText") });
            // The dofus' looks: an entry for each kind of dofus, its definitions blank.
            Placeholders.PrefabContents[typeof(DofusDictionary)] = dictionary =>
            {
                var entryType = typeof(DofusDictionary).GetNestedType("Entry", BindingFlags.NonPublic);
                var types = (com.pelnerix.omg.data.DofusType[])Enum.GetValues(typeof(com.pelnerix.omg.data.DofusType));
                var entries = Array.CreateInstance(entryType, types.Length);
                for (int i = 0; i < types.Length; i++)
                {
                    var entry = Activator.CreateInstance(entryType, true);
                    SetField(entry, "type", types[i]);
                    SetField(entry, "hidden", Placeholders.Asset(typeof(DofusDefinition), types[i] + "Hidden"));
                    SetField(entry, "revealed", Placeholders.Asset(typeof(DofusDefinition), types[i] + "Revealed"));
                    entries.SetValue(entry, i);
                }
                SetField(dictionary, "m_entries", entries);
            };
            // The board's ground, under the cells, that the pointer is cast on.
            Placeholders.PrefabContents[typeof(Board)] = board =>
            {
                var ground = (BoxCollider)Placeholders.AddChild(board, typeof(BoxCollider), "ground");
                ground.size = new Vector3(1000f, 1000f, 0f);
            };
            // A hand's layout and card controller sit on the hand's object.
            Placeholders.PrefabContents[typeof(HandView)] = hand =>
            {
                SetField(hand, "m_layout", hand.GetComponent<HandViewLayout>());
                SetField(hand, "m_controller", hand.GetComponent<HandViewCardController>() ?? hand.gameObject.AddComponent<HandViewCardController>());
            };
            // The collection's cost filter: a toggle for each cost from 0 to 7, the last for 7 and more.
            Placeholders.PrefabContents[typeof(Assets.Code.Game.UI.Common.Radio.CardFilterRadioGroup)] = c => SetField(c, "m_toggles",
                Enumerable.Range(0, 8).Select(i => (Toggle)Placeholders.AddChild(c, typeof(Toggle), "cost" + i)).ToArray());
        }

        /// <summary>What the menus' animator controller assets hold (states, the bools leading to them, their
        /// behaviours), given to the engine stand-in.</summary>
        public static void RegisterAnimatorControllers()
        {
            AnimatorControllerStandIn Menu()
            {
                return new AnimatorControllerStandIn().Bool("IsOpen", true, "Open").Bool("IsOpen", false, "Closed")
                    .State("Open", typeof(AnimatedMenuOnOpenComplete)).State("Closed", typeof(AnimatedMenuOnCloseComplete));
            }
            AnimatorControllerStandIn.RegisterFor(typeof(IntroUI), Menu()
                .Bool("ShowProgressBar", true, "IntroUI_Open_ProgressBar"));
            AnimatorControllerStandIn.RegisterFor(typeof(AnimatedMenu), Menu());
            // The match's waiting screen: opened it idles in WaitIdle; IsVersus plays the versus and idles in VersusIdle.
            AnimatorControllerStandIn.RegisterFor(typeof(WaitOpponentVersusUI), Menu().Bool("IsOpen", true, "WaitIdle")
                .State("WaitIdle", typeof(AnimatedMenuOnOpenComplete)).Bool("IsVersus", true, "VersusIdle"));
            // The tutorial's tournament screen: each of its scenes ends by going on with the dialog script.
            var tutoMenu = Menu();
            foreach (var scene in new[] { "TournamentStep1", "TournamentStep2", "TournamentStep3", "TournamentStep4", "HideTournament" })
                tutoMenu.Trigger(scene, scene).Event(scene, "NextStep");
            AnimatorControllerStandIn.RegisterFor(typeof(TutoMenuUI), tutoMenu);
            // The reward screen's opening animation shows its first page of rewards.
            AnimatorControllerStandIn.RegisterFor(typeof(RewardUI), Menu().Event("Open", "showReward"));
            // An evolutive card's xp page fills its bar once its opening animation ends.
            foreach (var page in new[] { typeof(Assets.Code.Game.UI.Reward.SingleEvolutiveCardRewardUI), typeof(Assets.Code.Game.UI.Reward.MultipleEvolutiveCardRewardUI) })
                AnimatorControllerStandIn.RegisterFor(page, new AnimatorControllerStandIn().Bool("IsOpen", true, "Open").Event("Open", "OnOpenAnimationEnd"));
            // The wheel's spin stops on the reward's slice, then shows the reward.
            AnimatorControllerStandIn.RegisterFor(typeof(KrosmicWheelUI), Menu().Trigger("Spin", "Spin").Event("Spin", "AdjustWheel").Event("Spin", "DisplayRewards"));
            // The main menu's opening animation brings in its booster and wheel buttons.
            AnimatorControllerStandIn.RegisterFor(typeof(MainMenuUI), Menu().Event("Open", "AnimateEventButtons"));
            // The gods' dialog bubbles: a bubble's opening, and its next line while open, write the line into it.
            AnimatorControllerStandIn.RegisterFor(typeof(Assets.Art.UI.NewUI.Code.Tuto.GodDialogs), new AnimatorControllerStandIn()
                .Trigger("DialogEcaOpen", "EcaDialog").Trigger("NextText", "EcaDialog", "EcaDialog").Event("EcaDialog", "NextEcaDialog")
                .Trigger("DialogIopOpen", "IopDialog").Trigger("NextText", "IopDialog", "IopDialog").Event("IopDialog", "NextIopDialog"));
        }

        /// <summary>What the prefabs' own references hold beyond blank placeholders, given to the engine stand-in.</summary>
        public static void WirePrefabs()
        {
            // The ladder holds one row under its content, the template of the rows it adds for more entries.
            Placeholders.PrefabContents[typeof(Ladder)] = ladder =>
            {
                var row = Placeholders.Prefab(typeof(LadderPlayer), "ladderPlayer");
                row.transform.SetParent((Transform)GetField(ladder, "m_content"), false);
                SetField(ladder, "m_ladderPlayers", new System.Collections.Generic.List<LadderPlayer> { row.GetComponent<LadderPlayer>() });
            };
            // Tabs that share one toggle group: turning one on turns the others off (the collection menu's, the
            // leaderboard's, the customisation's, the booster shop's offers).
            Placeholders.PrefabContents[typeof(CollectionMenuUI)] = menu => OneGroup(menu, "m_cardToggle", "m_deckToggle", "m_offeringsToggle");
            Placeholders.PrefabContents[typeof(LadderUI)] = menu => OneGroup(menu, "m_seasonTab", "m_lifetimeTab");
            Placeholders.PrefabContents[typeof(Assets.Code.Game.UI.Custo.CustoUI)] = menu => OneGroup(menu, "m_dialogToggle", "m_pedestalToggle");
            Placeholders.PrefabContents[typeof(BoosterUI)] = menu => OneGroup(menu, "m_shopItem1", "m_shopItem2", "m_shopItem3");
            // The gods' dialogs animate on their own object, where the animation events reach them.
            Placeholders.PrefabContents[typeof(Assets.Art.UI.NewUI.Code.Tuto.GodDialogs)] = d => SetField(d, "m_animator", d.gameObject.AddComponent<Animator>());
            // The login screen's debug controls sit in its debug panel (hidden unless asked for).
            Placeholders.PrefabContents[typeof(LoginUI)] = ui =>
            {
                foreach (var control in new[] { "m_forceIntroButton", "m_tutoStepDropdown" })
                    ((Component)GetField(ui, control)).transform.SetParent(((GameObject)GetField(ui, "m_debugPanel")).transform, false);
            };
            // The collection's card popup: the evolutive card's buttons sit in the holders its code shows and hides.
            Placeholders.PrefabContents[typeof(CollectionCardZoomPopupUI)] = popup =>
            {
                foreach (var (button, holder) in new[] { ("m_xpGainButton", "m_xpGainButtonDummy"), ("m_showSourceButton", "m_showSourceButtonDummy"), ("m_evolutiveCardDetailsButton", "m_evolutiveCardContainer") })
                    ((Component)GetField(popup, button)).transform.SetParent(((GameObject)GetField(popup, holder)).transform, false);
                // Its xp bars are sliced images: the bar's width is worked out from their sprite's border.
                foreach (var bar in new[] { "m_evolutiveCardProgressBar", "m_maxedEvolutiveCardProgressBar" })
                    ((Image)GetField(popup, bar)).sprite = new Sprite();
            };
            // The evolutive card's details: a row for each of its 9 levels (0 to 8) and a sliced xp bar.
            Placeholders.PrefabContents[typeof(Assets.Code.Game.UI.Collection.EvolutiveCard.EvolutiveDetailsCardView)] = view =>
            {
                SetField(view, "m_levels", Enumerable.Range(0, 9).Select(i =>
                {
                    var level = Placeholders.AddChild(view, typeof(Assets.Code.Game.UI.Collection.EvolutiveCard.EvolutiveCardLevel), "level" + (i + 1));
                    SetField(level, "m_level", i);
                    return (Assets.Code.Game.UI.Collection.EvolutiveCard.EvolutiveCardLevel)level;
                }).ToList());
                ((Image)GetField(view, "m_evolutiveCardProgressBar")).sprite = new Sprite();
            };
            // The main menu's wheel button comes in and goes out with its own animation.
            Placeholders.PrefabContents[typeof(MainMenuUI)] = ui =>
            {
                ((Component)GetField(ui, "m_wheelButtonAnimated")).gameObject.SetActive(false);
                SetField(ui, "m_wheelButtonAnimated", ((Component)GetField(ui, "m_wheelButton")).gameObject.AddComponent<AnimatedMenu>());
            };
            // The offerings' info window is hidden until it is opened; the story's, the book's (its shop link) and the
            // completed sheet's contents (its get button) sit in the sections the window shows and hides.
            Placeholders.PrefabContents[typeof(GameSingleton).Assembly.GetType("OfferingInfoWindow", true)] = w =>
            {
                foreach (var (section, contents) in new[] {
                    ("m_contentStory", new[] { "m_storyNameImage", "m_storyImage", "m_storyNameDesc", "m_storyDescription" }),
                    ("m_contentBook", new[] { "m_bookImage", "m_bookImageMini", "m_bookNameDesc", "m_bookDescription", "m_btnShopLink" }),
                    ("m_contentSheetCompleted", new[] { "m_sheetCompletedReward", "m_sheetCompletedImage", "m_sheetCompletedCardDummy", "m_sheetCompletedGetButton" }) })
                    foreach (var content in contents)
                        ((Component)GetField(w, content)).transform.SetParent(((GameObject)GetField(w, section)).transform, false);
                w.gameObject.SetActive(false);
            };
            // The chat window: it and its send button sit in holders of their own (shown and hidden with them), and
            // its one message field is the user selector's, which the pattern check and the user list button share.
            // A contact's status shows no user name: that one (the local player's, set with each status) is the status dropdown's.
            Placeholders.PrefabContents[typeof(Pelnerix.OMG.UI.Chat.ContactItemUI)] = item =>
            {
                var status = GetField(item, "m_status");
                UnityEngine.Object.DestroyImmediate(((Component)GetField(status, "m_userName")).gameObject);
                SetField(status, "m_userName", null);
            };
            Placeholders.PrefabContents[typeof(Pelnerix.OMG.UI.Chat.ChatConversationWindow)] = window =>
            {
                InHolder(window.transform);
                InHolder(((Component)GetField(window, "m_sendButton")).transform);
                // The message panel's spacers, its first and last children (the messages go between them).
                var panel = (Transform)GetField(window, "m_messagePanel");
                ((Component)GetField(window, "m_topPlacebo")).transform.SetParent(panel, false);
                ((Component)GetField(window, "m_topPlacebo")).transform.SetAsFirstSibling();
                ((Component)GetField(window, "m_bottomPlacebo")).transform.SetParent(panel, false);
                var selector = GetField(window, "m_chatUserSelector");
                var input = GetField(selector, "m_inputField");
                foreach (var owner in new[] { window, GetField(selector, "m_inputFieldPatternEnforcement"), GetField(selector, "m_openUserListButton") })
                {
                    var field = owner == window ? "m_messageInput" : "m_inputField";
                    ((Component)GetField(owner, field)).gameObject.SetActive(false);
                    SetField(owner, field, input);
                }
            };
        }

        // One toggle group, beside the owner, for the toggles of its fields (or their toggle, for a shop item).
        static void OneGroup(Component owner, params string[] toggles)
        {
            var group = (ToggleGroup)Placeholders.AddChild(owner, typeof(ToggleGroup), "toggleGroup");
            foreach (var name in toggles)
            {
                var field = GetField(owner, name);
                ((Toggle)(field is ShopItem item ? GetField(item, "button") : field)).group = group;
            }
        }

        static void InHolder(Transform t)
        {
            var holder = new GameObject(t.name + "Holder", typeof(RectTransform));
            holder.transform.SetParent(t.parent, false);
            t.SetParent(holder.transform, false);
        }

        static object GetField(object target, string name)
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        static GameObject Child(GameObject parent, string name, params Type[] components)
        {
            var go = new GameObject(name, typeof(RectTransform));
            go.transform.SetParent(parent.transform, false);
            foreach (var t in components) go.AddComponent(t);
            return go;
        }

        // The scene file's serialized references, set before the object wakes.
        static void SetField(object target, string name, object value)
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(target, value); return; }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        // ---- the player's input ----

        static string PathOf(Transform t) { return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name; }

        /// <summary>The shown object whose path from its root is the given path or ends with it ("/"-separated names;
        /// name[n]: the n-th, from 1, of the shown children of that name, as tree lists them).</summary>
        public static GameObject Find(string path)
        {
            var names = path.Trim('/').Split('/');
            var shown = UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.gameObject.activeInHierarchy).ToList();
            var exact = shown.FirstOrDefault(t => PathIs(t, names, true));
            return exact != null ? exact.gameObject : shown.Where(t => PathIs(t, names, false)).Select(t => t.gameObject).FirstOrDefault();
        }

        // Whether the path of t ends with the names (whole: is the names).
        static bool PathIs(Transform t, string[] names, bool whole)
        {
            for (int i = names.Length - 1; i >= 0; i--, t = t.parent)
            {
                var m = Regex.Match(names[i], @"^(.*)\[(\d{1,9})\]$");
                if (t == null || t.name != (m.Success ? m.Groups[1].Value : names[i])) return false;
                if (m.Success && (t.parent == null || t.parent.Cast<Transform>().Where(s => s.gameObject.activeSelf && s.name == t.name)
                    .ElementAtOrDefault(int.Parse(m.Groups[2].Value) - 1) != t)) return false;
            }
            return !whole || t == null;
        }

        /// <summary>The object's place on the screen: a UI object's own, a board object's seen by the main camera.</summary>
        public static Vector2 ScreenPoint(GameObject target)
        {
            return target.GetComponentInParent<Canvas>() != null ? (Vector2)target.transform.position : (Vector2)Camera.main.WorldToScreenPoint(target.transform.position);
        }

        /// <summary>A click of the host seen by the engine's input (and by IMGUI) on a grid entry of an open IMGUI window or on a
        /// shown object (which the UI's event system also gets), with the key held (LeftShift/RightShift: the click has Shift);
        /// what went wrong, or null.</summary>
        public static string HostClick(string at, bool entry, KeyCode held = KeyCode.None)
        {
            var target = entry ? null : Find(at);
            var position = entry ? FindEntry(at) : target != null ? ScreenPoint(target) : (Vector2?)null;
            if (position == null) return entry ? "no grid entry " + at : "no shown object at " + at;
            bool shift = held == KeyCode.LeftShift || held == KeyCode.RightShift;
            Input.SimulateClick(position.Value, shift ? EventModifiers.Shift : EventModifiers.None, held);
            return target != null && !EventSystem.SimulateClick(target) ? "click did not reach " + at : null;
        }

        /// <summary>The open UI: every shown canvas (not inside another) with what its objects show.</summary>
        public static string Tree()
        {
            var sb = new StringBuilder();
            foreach (var canvas in UnityEngine.Object.FindObjectsOfType<Canvas>())
                if (canvas.gameObject.activeInHierarchy && (canvas.transform.parent == null || canvas.transform.parent.GetComponentInParent<Canvas>() == null))
                {
                    sb.AppendLine(PathOf(canvas.transform));
                    foreach (Transform child in canvas.transform) Print(child, 1, sb);
                }
            // The match's board (not a canvas): the dofus and summons it holds, on their cells.
            var board = OmgMain.Playground != null ? OmgMain.Playground.Board : null;
            if (board != null && board.isActiveAndEnabled)
            {
                sb.AppendLine("board");
                foreach (var o in board.Dofuses.Cast<BoardObject>().Concat(board.Summons).OrderBy(o => o.Coords.x * 5 + o.Coords.y))
                    sb.Append("  cell").Append(o.Coords.x * 5 + o.Coords.y).Append(o.IsMine ? "  ally " : "  opponent ").AppendLine(o is SummonController s
                        ? "\"" + s.CardInstance.TradingCard.CardDataAsset.DisplayedName() + "\"  life " + s.Life + "  attack " + s.Attack
                        : "dofus  life " + ((DofusView)o).Life);
            }
            foreach (var console in UnityEngine.Object.FindObjectsOfType<Pelnerix.GameConsole.GameConsoleUI>())
                if (console.Activated) sb.AppendLine("GameConsole").AppendLine(ConsoleText(console));
            // The open IMGUI windows (the card dropper, the cheat keys): what their last OnGUI drew.
            foreach (var window in Windows())
            {
                sb.AppendLine(PathOf(window.Key.transform) + " (IMGUI window)");
                foreach (var c in window.Value)
                    sb.Append("  ").AppendLine(c.kind == "label" ? "\"" + c.text + "\"" : "[" + c.kind + " \"" + c.text + "\"]");
            }
            return sb.ToString();
        }

        static System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<MonoBehaviour, System.Collections.Generic.List<GUIDrawn>>> Windows()
        {
            return GUI.Drawn.Where(w => w.Key != null && w.Key.isActiveAndEnabled);
        }

        /// <summary>The screen position of the middle of the first grid entry of an open IMGUI window showing that text; null when none.</summary>
        public static Vector2? FindEntry(string text)
        {
            foreach (var window in Windows())
                foreach (var c in window.Value)
                    if (c.kind == "entry" && c.text == text) return new Vector2(c.rect.center.x, Screen.height - c.rect.center.y);
            return null;
        }

        // Shown objects that show something (text, field, button... or a game component), with their parents.
        static void Print(Transform t, int depth, StringBuilder sb)
        {
            if (!t.gameObject.activeSelf) return;
            var line = new StringBuilder();
            foreach (var c in t.GetComponents<Component>())
            {
                var d = Describe(c);
                if (d != null) line.Append("  ").Append(d);
            }
            var children = new StringBuilder();
            foreach (Transform child in t) Print(child, depth + 1, children);
            if (line.Length > 0 || children.Length > 0)
                sb.Append(' ', depth * 2).Append(t.name).Append(line).AppendLine().Append(children);
        }

        /// <summary>What the game console shows: its log lines and its input line.</summary>
        public static string ConsoleText(Pelnerix.GameConsole.GameConsoleUI console)
        {
            var log = typeof(Pelnerix.GameConsole.GameConsoleUI).GetField("m_logs", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(console).ToString();
            return Regex.Replace(log, "</?color[^>]*>", "") + console.Shell.Path + "> " + console.Shell.Input;
        }

        static string Describe(Component c)
        {
            string off = c is Selectable s && !s.interactable ? " (disabled)" : "";
            switch (c)
            {
                case Text text: return string.IsNullOrEmpty(text.text) ? null : "\"" + text.text + "\"";
                case InputField input: return "[input \"" + input.text + "\"" + off + "]";
                case Button _: return "[button" + off + "]";
                case Toggle toggle: return "[toggle " + (toggle.isOn ? "on" : "off") + off + "]";
                case Dropdown dd: return "[dropdown " + dd.value + ": " + string.Join(" | ", dd.options.Select(o => o.text)) + off + "]";
                case Slider slider: return "[slider " + slider.value + off + "]";
                case Image image when image.sprite != null && image.sprite.name != "": return "[image " + image.sprite.name + "]";
                case UISpriteRenderer renderer when renderer.sprite != null && renderer.sprite.name != "": return "<UISpriteRenderer " + renderer.sprite.name + ">";
            }
            var type = c.GetType();
            return type.Assembly == typeof(GameSingleton).Assembly ? "<" + type.Name + ">" : null;
        }
    }
}
