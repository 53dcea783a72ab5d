/*
 * Keeps the client's settings in static fields backed by Unity PlayerPrefs, plus a small group of
 * preferences stored on the server as JSON. Load reads the device-wide keys and applies vsync and
 * quality. LoadPlayerPrefs reads the per-profile tutorial, deck and customisation values, falling
 * back to older unprefixed key names. Setters change only memory and raise one shared dirty flag;
 * Save writes every value when that flag is set, deletes the older keys and flushes. Deck, menu
 * and game-type choices also go into a single PreferencesOnServer instance, which
 * DeserializeFromServer fills and SaveOnServer sends over the connection when its JSON has
 * changed.
 */
using com.pelnerix.omg.data;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using Pelnerix.OMG.Network;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Main;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters;
using UnityEngine;
using GameType = Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType;

/// <summary>
/// This class manages global player preferences as specified in last game design document.
/// Everything stored here must be user settings independent of his characters.
/// </summary>
public static class PlayerPreferences
{
    // Below are level index constant from the Project Settings tab Edit > Project Settings > Quality
    public const int NormalQualityLevelIndex = 0;
    public const int LowQualityLevelIndex = 1;

    public static bool LowMobile = false;

    /// <summary>
    /// Raised by any setter whose value actually changes and by the deck and customisation
    /// selection methods; Save returns at once while it is false and clears it after flushing.
    /// </summary>
    private static bool m_dirty = false;
    /// <summary>
    /// Becomes true at the end of Load and stays true; Load warns when called again and Save warns
    /// when it is still false.
    /// </summary>
    private static bool m_loaded = false;
    /// <summary>
    /// Tracks whether the engine vsync currently comes from OverrideVSync instead of the stored
    /// VSyncCount.
    /// </summary>
    private static bool m_VSyncOverriden = false;

    // Player independent keys
    private const string LastServerKey = "LastServer";
    private const string LastLoginKey = "LastLogin";
    private const string LastPasswordKey = "LastPassword";
    private const string RememberPasswordKey = "RememberPassword";
    private const string LastLangCodeKey = "LastLangCode";
    private const string VsyncCountKey = "VsyncCount";
    private const string MasterVolumeKey = "MasterVolume";
    private const string MusicVolumeKey = "MusicVolume";
    private const string SoundVolumeKey = "SoundVolume";
    private const string MuteWhenInactiveKey = "MuteWhenInactive";
    private const string PlaygroundTooltipsEnabledKey = "PlaygroundTooltipsEnabled";
    private const string CardTooltipsEnabledKey = "CardTooltipsEnabled";
    private const string SpectatorAllowedKey = "SpectatorAllowed";
    private const string DisplayVideoOnStartKey = "DisplayVideoOnStart";
    private const string CollectionCardListModeKey = "CollectionCardListMode";
    private const string DeckBuildingCardListModeKey = "DeckBuildingCardListMode";

    // Player dependent keys

    /// <summary>
    /// This is the string prefix used to store any player preferences.
    /// </summary>
    private static string PlayerPrefixKey
    {
        get
        {
            // Evaluated on every access, so each prefixed key below resolves against whichever
            // profile is current at that moment; before a profile exists every player shares the
            // literal fallback prefix. LoadPlayerPrefs and Save therefore need to run under the
            // same profile to read and write the same keys.
            return OmgMain.PlayerProfile != null ? OmgMain.PlayerProfile.Hash.ToString() : "PlayerPrefixKey";
        }
    }

    /// <summary>
    /// This part is due to the deprecated keys, please keep it for backward compatibility
    /// </summary>
    
    private  static  string LastDeckSelectedKey { get { return PlayerPrefixKey + "_" + DeprecatedLastDeckSelectedKey; } }
    /// <summary>
    /// The full per-god key is the profile prefix, an underscore, this text and the god name, for
    /// example "&lt;hash&gt;_LastDeckSelected_&lt;God&gt;"; the bare form without prefix is read
    /// only as a fallback and deleted on Save.
    /// </summary>
    private  const   string DeprecatedLastDeckSelectedKey = "LastDeckSelected_";

    /// <summary>
    /// This part is due to the deprecated keys, please keep it for backward compatibility
    /// </summary>
    private  static  string CustoSelectedKey { get { return PlayerPrefixKey + "_" + DeprecatedCustoSelectedKey; } }
    private  const   string DeprecatedCustoSelectedKey = "CustoSelected_";

    /// <summary>
    /// This part is due to the deprecated keys, please keep it for backward compatibility
    /// </summary>
    private  static  string TutorialStateKey { get { return PlayerPrefixKey + "_" + DeprecatedTutorialStateKey; } }
    private  const string DeprecatedTutorialStateKey = "TutorialState";
    private const int TutorialState_ShowHelpTooltip = (1 << 0);
    private const int TutorialState_ShowExpandSpawnArea = (1 << 1);
    /// <summary>
    /// Tutorial hints are packed as bit flags in one int: bit 0 is the help tooltip and bit 1 the
    /// spawn-area hint, so the default of 3 shows both.
    /// </summary>
    private const int TutorialState_Default = TutorialState_ShowHelpTooltip | TutorialState_ShowExpandSpawnArea;

	public const string DefaultLangCode = "EN";

    #region Properties
    // Backing fields
    private static int m_vSyncCount;

    private static float m_masterVolume;
    private static float m_musicVolume;
    private static float m_soundVolume;

    private static bool m_muteWhenInactive;
    private static bool m_playgroundTooltipsEnabled;
    private static bool m_cardTooltipsEnabled;
    private static bool m_spectatorAllowed;

    private static string m_lastServer;
    private static string m_lastLogin;
    private static string m_lastPassword;
    private static bool m_rememberPassword;
    private static string m_lastLangCode;

    private static bool m_displayVideoOnStart;

    /// <summary>
    /// Holds the tutorial bit flags; it is loaded by LoadPlayerPrefs, not Load.
    /// </summary>
    private static int m_tutorialState;

    private static bool m_collectionCardListFullMode;
    private static bool m_deckBuildingCardListFullMode;

    // Public getter/setter
    public static int VSyncCount
    {
        get { return m_vSyncCount; }
        set {
            // Every setter in this region follows the same rule: assign and flag dirty only when
            // the value differs, so redundant sets do not force a write. Nothing reaches
            // PlayerPrefs until Save runs.
            if (value != m_vSyncCount)
            {
                m_vSyncCount = value;
                m_dirty = true;
            }
        }
    }

    public static float MasterVolume
    {
        get { return m_masterVolume; }
        set {
            if (value != m_masterVolume)
            {
                m_masterVolume = value;
                m_dirty = true;
            }
        }
    }
    public static float MusicVolume
    {
        get { return m_musicVolume; }
        set
        {
            if (value != m_musicVolume)
            {
                m_musicVolume = value;
                m_dirty = true;
            }
        }
    }
    public static float SoundVolume
    {
        get { return m_soundVolume; }
        set
        {
            if (value != m_soundVolume)
            {
                m_soundVolume = value;
                m_dirty = true;
            }
        }
    }

    public static bool MuteWhenInactive
    {
        get { return m_muteWhenInactive; }
        set {
            if (value != m_muteWhenInactive)
            {
                m_muteWhenInactive = value;
                m_dirty = true;
            }
        }
    }

    public static bool PlaygroundTooltipsEnabled
    {
        get { return m_playgroundTooltipsEnabled; }
        set
        {
            if (value != m_playgroundTooltipsEnabled)
            {
                m_playgroundTooltipsEnabled = value;
                m_dirty = true;
            }
        }
    }
    public static bool CardTooltipsEnabled
    {
        get { return m_cardTooltipsEnabled; }
        set{
            if (value != m_cardTooltipsEnabled)
            {
                m_cardTooltipsEnabled = value;
                m_dirty = true;
            }
        }
    }

    public static bool SpectatorAllowed
    {
        get { return m_spectatorAllowed; }
        set
        {
            if (value != m_spectatorAllowed)
            {
                m_spectatorAllowed = value;
                m_dirty = true;
            }
        }
    }

    public static string LastServer
    {
        get { return m_lastServer; }
        set
        {
            if (value != m_lastServer)
            {
                m_lastServer = value;
                m_dirty = true;
            }
        }
    }
    public static string LastLogin
    {
        get { return m_lastLogin; }
        set
        {
            if (value != m_lastLogin)
            {
                m_lastLogin = value;
                m_dirty = true;
            }
        }
    }
    public static string LastPassword
    {
        get { return m_lastPassword; }
        set
        {
            if (value != m_lastPassword)
            {
                m_lastPassword = value;
                m_dirty = true;
            }
        }
    }
    public static bool RememberPassword
    {
        get { return m_rememberPassword; }
        set
        {
            if (value != m_rememberPassword)
            {
                m_rememberPassword = value;
                m_dirty = true;
            }
        }
    }
    public static string LastLangCode
    {
        get { return m_lastLangCode; }
        set
        {
            if (value != m_lastLangCode)
            {
                m_lastLangCode = value;
                m_dirty = true;
            }
        }
    }

    public static bool DisplayVideoOnStart
    {
        get { return m_displayVideoOnStart; }
        set
        {
            if (value != m_displayVideoOnStart)
            {
				m_displayVideoOnStart = value;
				m_dirty = true;
            }
        }
    }

    public static bool ShowHelpTooltip
    {
        get { return (m_tutorialState & TutorialState_ShowHelpTooltip) != 0; }
        set
        {
            if (value != ShowHelpTooltip)
            {
                // Only the one bit is touched, for example a state of 3 with the help tooltip
                // turned off becomes 3 & ~1 = 2, leaving the spawn-area hint on.
                if (value) 
                    m_tutorialState |= TutorialState_ShowHelpTooltip;
                else
                    m_tutorialState &= ~TutorialState_ShowHelpTooltip;

                m_dirty = true;
            }
        }
    }

    public static bool TutoShowExpandSpawnArea
    {
        get { return (m_tutorialState & TutorialState_ShowExpandSpawnArea) != 0; }
        set
        {
            if (value != TutoShowExpandSpawnArea)
            {
                if (value)
                    m_tutorialState |= TutorialState_ShowExpandSpawnArea;
                else
                    m_tutorialState &= ~TutorialState_ShowExpandSpawnArea;

                m_dirty = true;
            }
        }
    }

    public static bool CollectionCardListFullMode
    {
        get
        {
            return m_collectionCardListFullMode;
        }
        set
        {
            if (m_collectionCardListFullMode != value)
            {
                m_collectionCardListFullMode = value;
                m_dirty = true;
            }
        }
    }

    public static bool DeckBuildingCardListFullMode
    {
        get
        {
            return m_deckBuildingCardListFullMode;
        }
        set
        {
            if (m_deckBuildingCardListFullMode != value)
            {
                m_deckBuildingCardListFullMode = value;
                m_dirty = true;
            }
        }
    }
    #endregion

    public static UserPasswordCredentials LastUserPasswordCredentials
    {
        get { return new UserPasswordCredentials(); }
    }

    public static bool IsGuest
    {
        // A guest account is recognised by a marker inside the login; Save uses this to keep the
        // password even when RememberPassword is off.
        get { return LastLogin.Contains("[GUEST]"); }
    }

    /// <summary>
    /// Invoked when quality is changed in the options.
    /// </summary>
    public static Action OnQualitySettingsChanged;

    /// <summary>
    /// Cached low-quality flag, updated by UpdateQualitySettings and set directly by
    /// OptimizeForAndroid.
    /// </summary>
    static bool m_isQualityLow = false;

    /// <summary>
    /// Gets a value indicating whether this <see cref="PlayerPreferences"/> is in the lowest quality level setting.
    /// </summary>
    /// <value>
    /// <c>true</c> if this <see cref="PlayerPreferences"/> is in the lowest quality level setting; otherwise, <c>false</c>.
    /// </value>
    public static bool IsQualityLow
	{
        get { return m_isQualityLow; }
    }

    /// <summary>
    /// SADLY DEPRECATED.
    /// </summary>
    public static bool UseMobileUI { get { return false; } }

    /// <summary>
    /// Single instance holding the server-side values. LastMainMenu and LastGameType write here
    /// without touching m_dirty, so only SaveOnServer persists them.
    /// </summary>
    static readonly PreferencesOnServer m_preferencesOnServer = new PreferencesOnServer();

    public static MainMenuGameType LastMainMenu
    {
        get
        {
            return m_preferencesOnServer.LastMainMenu;
        }
        set
        {
            m_preferencesOnServer.LastMainMenu = value;
        }
    }

    static GameType? m_lastGameType;

    public static GameType LastGameType
    {
        get
        {
            // A value set during this session wins; otherwise the server value is used, which
            // stays RANDOM_RANKED until DeserializeFromServer supplies one.
            return m_lastGameType ?? m_preferencesOnServer.LastGameType;
        }
        set
        {
            // Setting this does not send anything; a later SaveOnServer call is needed for the
            // server to see it.
            m_lastGameType = value;
            m_preferencesOnServer.LastGameType = value;
        }
    }

    /// <summary>
    /// Last deck per god, filled by LoadPlayerPrefs from PlayerPrefs with God.None skipped; the
    /// capacity of 12 is only an initial size.
    /// </summary>
    static readonly Dictionary<God, Guid> m_lastSelectedDeck = new Dictionary<God, Guid>(12);

    public static DeckIdentifier LastSelectedDeckId
    {
        get { return CreateDeckIdentifier(m_preferencesOnServer.LastSelectedDeck); }
    }

    public static DeckIdentifier LastTournamentDeckId
    {
        get { return CreateDeckIdentifier(m_preferencesOnServer.LastTournamentDeck); }
    }

    static DeckIdentifier CreateDeckIdentifier(Guid deckId)
    {
        // The preset flag comes from the deck configuration, so the same Guid yields a preset or a
        // custom identifier depending on what that configuration holds.
        bool isPreset = OmgMain.DeckConfiguration.IsDeckPreset(deckId);
        return new DeckIdentifier((DeckPresetId) deckId, isPreset);
    }

    public static DeckIdentifier GetLastSelectedDeck(God god)
    {
        Guid deck;
        // A per-god entry takes priority; a god with none falls back to the single server-wide
        // last deck.
        if (m_lastSelectedDeck.TryGetValue(god, out deck))
        {
            return CreateDeckIdentifier(deck);
        }
        else
        {
            return CreateDeckIdentifier(m_preferencesOnServer.LastSelectedDeck);
        }
    }

    public static void SetLastSelectedDeck(Deck deck)
    {
        if (deck == null)
        {
            return;
        }

        Guid previousDeck;
        // Marks dirty only when the god had no entry or a different deck, so reselecting the same
        // deck does not trigger a write.
        if (m_lastSelectedDeck.TryGetValue(deck.God, out previousDeck))
        {
            if (previousDeck != deck.Id.Value)
            {
                m_dirty = true;
            }
        }
        else
        {
            m_dirty = true;
        }

        m_lastSelectedDeck[deck.God] = deck.Id.Value;
        // The deck also becomes the server-wide last deck and is pushed at once; SaveOnServer
        // sends nothing when the resulting JSON is unchanged.
        m_preferencesOnServer.LastSelectedDeck = deck.Id.Value;
        SaveOnServer(OmgMain.Connection);
    }

    /// <summary>
    /// Selected customisation per god and slot. Only LoadPlayerPrefs fills it, adding every slot
    /// for every god except None.
    /// </summary>
    static readonly Dictionary<God, Dictionary<CustomisationSlotType, uint>> m_selectedCustos = new Dictionary<God, Dictionary<CustomisationSlotType, uint>>();

    public static void SetSelectedCusto(God god, CustomisationSlotType slot, uint custoId)
    {
        uint previousCusto;
        // Indexing by god throws KeyNotFoundException when LoadPlayerPrefs has not run or the god
        // is None, because no inner map exists then.
        if (m_selectedCustos[god].TryGetValue(slot, out previousCusto))
        {
            if (previousCusto != custoId)
            {
                m_dirty = true;
            }
        }
        else
        {
            m_dirty = true;
        }

        m_selectedCustos[god][slot] = custoId;
    }

    public static uint GetSelectedCusto(God god, CustomisationSlotType slot)
    {
        // Returns uint.MaxValue for a slot with nothing stored, the value LoadPlayerPrefs
        // substitutes for the -1 sentinel.
        return m_selectedCustos[god][slot];
    }

    public static Dictionary<CustomisationSlotType, uint> GetSelectedCustos(God god)
    {
        // Hands out the live inner dictionary, so changes made through it skip the dirty flag.
        return m_selectedCustos[god];
    }

    public static List<uint> GetSelectedEmotesCustos(God god)
    {
        var emotes = new List<uint>();

        // Walks every integer from Emote0 through Emote3 inclusive and casts each back to a slot;
        // each must be a slot loaded for the god.
        for (int index = (int) CustomisationSlotType.Emote0; index <= (int) CustomisationSlotType.Emote3; index++)
        {
            emotes.Add(GetSelectedCusto(god, (CustomisationSlotType) index));
        }
        return emotes;
    }

    public static List<uint> GetSelectedDialogsCustos(God god)
    {
        var dialogs = new List<uint>();
        // Same inclusive walk over the integers from Chat0 through Chat5.
        for (int index = (int)CustomisationSlotType.Chat0; index <= (int)CustomisationSlotType.Chat5; index++)
        {
            dialogs.Add(GetSelectedCusto(god, (CustomisationSlotType)index));
        }
        return dialogs;
    }

    /// <summary>
    /// Sets the last tournament deck selected.
    /// </summary>
    /// <param name="deck">The deck.</param>
    public static void SetLastTournamentDeck(Deck deck)
    {
        if (deck == null)
        {
            return;
        }

        // Only a different deck updates the server object and triggers a send; the tournament deck
        // has no local PlayerPrefs copy and does not touch m_dirty.
        if (m_preferencesOnServer.LastTournamentDeck != deck.Id.Value)
        {
            m_preferencesOnServer.LastTournamentDeck = deck.Id.Value;
            SaveOnServer(OmgMain.Connection);
        }
    }

    public static void DeserializeFromServer(string serialized)
    {
        // A null or empty string leaves the current server values untouched, as
        // PreferencesOnServer.Load returns early.
        m_preferencesOnServer.Load(serialized);
    }

    public static void SaveOnServer(IOmgConnection connection)
    {
        m_preferencesOnServer.Save(connection);
    }

    #region Static
    /// <summary>
    /// Determines whether player prefs was loaded. True after the first call of <see cref="Load"/>.
    /// </summary>
    public static bool IsLoaded
    {
        get { return m_loaded; }
    }

    /// <summary>
    /// Determines whether VSync was set with <see cref="OverrideVSync"/> or not.
    /// </summary>
    public static bool VSyncOverriden
    {
        get { return m_VSyncOverriden; }
    }

    /// <summary>
    /// Load current preferences.
    /// </summary>
	public static void Load()
    {
        // A second load replaces in-memory values from PlayerPrefs, discarding any changes not yet
        // saved.
        if (m_loaded)
        {
            Debug.LogWarning("[PlayerPreferences] Tried to load player preferences while preferences were already loaded, all unsaved changes will be lost.");
        }

        m_lastServer = PlayerPrefs.GetString(LastServerKey, string.Empty);
        m_lastLogin = PlayerPrefs.GetString(LastLoginKey, string.Empty);
        m_lastPassword = PlayerPrefs.GetString(LastPasswordKey, "passpass");
        m_rememberPassword = GetBool(RememberPasswordKey, false);

        m_lastLangCode = PlayerPrefs.GetString(LastLangCodeKey, DefaultLangCode);
        
        // With no stored value the current engine vsync is kept, so a first launch starts from the
        // project setting.
        m_vSyncCount = PlayerPrefs.GetInt(VsyncCountKey, QualitySettings.vSyncCount);
        m_masterVolume = PlayerPrefs.GetFloat(MasterVolumeKey, 1f);
        m_musicVolume = PlayerPrefs.GetFloat(MusicVolumeKey, 1f);
        m_soundVolume = PlayerPrefs.GetFloat(SoundVolumeKey, 1f);

        m_muteWhenInactive = GetBool(MuteWhenInactiveKey, false);
        m_playgroundTooltipsEnabled = GetBool(PlaygroundTooltipsEnabledKey, true);
        m_cardTooltipsEnabled = GetBool(CardTooltipsEnabledKey, true);
        m_spectatorAllowed = GetBool(SpectatorAllowedKey, true);

        m_displayVideoOnStart = GetBool(DisplayVideoOnStartKey, true);

        m_collectionCardListFullMode = GetBool(CollectionCardListModeKey, false);
        m_deckBuildingCardListFullMode = GetBool(DeckBuildingCardListModeKey, false);

        // Apply values
        QualitySettings.vSyncCount = m_vSyncCount;
        // Raises OnQualitySettingsChanged only if the current quality level differs from the
        // cached flag.
        UpdateQualitySettings();

        m_loaded = true;
    }

    public static void LoadPlayerPrefs()
    {
        // Lookup chain for the tutorial state: the profile-prefixed key first, then the older
        // unprefixed key, then the default of 3.
        var deprecatedTutorialState = PlayerPrefs.GetInt(DeprecatedTutorialStateKey, TutorialState_Default);
        m_tutorialState = PlayerPrefs.GetInt(TutorialStateKey, deprecatedTutorialState);

        // Both maps are emptied first so switching profiles leaves no entries from the previous
        // player.
        m_lastSelectedDeck.Clear();
        m_selectedCustos.Clear();

        var gods = Enums.GetValues<God>();
        var custoTypes = Enums.GetValues<CustomisationSlotType>();
        foreach (var god in gods)
        {
            // God.None gets neither a deck entry nor a customisation map.
            if (god == God.None)
            {
                continue;
            }

            var deprecatedLastDeckSelected = PlayerPrefs.GetString(DeprecatedLastDeckSelectedKey + god, string.Empty);
            // The newer prefixed key wins; the older unprefixed value is only the default, and an
            // empty result means no deck is recorded for that god.
            var lastDeckSelected = PlayerPrefs.GetString(LastDeckSelectedKey + god, deprecatedLastDeckSelected);

            if (!string.IsNullOrEmpty(lastDeckSelected))
            {
                m_lastSelectedDeck.Add(god, new Guid(lastDeckSelected));
            }

            m_selectedCustos.Add(god, new Dictionary<CustomisationSlotType, uint>());
            foreach (CustomisationSlotType custoType in custoTypes)
            {
                var deprecatedSelectedCusto = PlayerPrefs.GetInt(DeprecatedCustoSelectedKey + god + "_" + custoType, -1);
                var selectedCusto = PlayerPrefs.GetInt(CustoSelectedKey + god + "_" + custoType, deprecatedSelectedCusto);
                // A slot found in neither key reads as -1 and is stored as uint.MaxValue; any
                // other value is cast to uint as is.
                m_selectedCustos[god].Add(custoType, selectedCusto == -1 ? uint.MaxValue : (uint) selectedCusto);
            }
        }
    }

    public static void Save()
	{
        // Returns early when nothing changed, which also means the older keys are removed only on
        // a save that has something to write.
        if (!m_dirty)
        {
            return;
        }
            
        if (!m_loaded)
        {
            Debug.LogWarning("[PlayerPreferences] Tried to save while preferences were not loaded, data will be overriden.");
        }

        PlayerPrefs.SetInt(VsyncCountKey, m_vSyncCount);
        PlayerPrefs.SetFloat(MasterVolumeKey, m_masterVolume);
        PlayerPrefs.SetFloat(MusicVolumeKey, m_musicVolume);
        PlayerPrefs.SetFloat(SoundVolumeKey, m_soundVolume);
        SetBool(MuteWhenInactiveKey, m_muteWhenInactive);
        SetBool(PlaygroundTooltipsEnabledKey, m_playgroundTooltipsEnabled);
        SetBool(CardTooltipsEnabledKey, m_cardTooltipsEnabled);
        SetBool(SpectatorAllowedKey, m_spectatorAllowed);

        PlayerPrefs.SetString(LastServerKey, m_lastServer);
        PlayerPrefs.SetString(LastLoginKey, m_lastLogin);
        // The password is written only when remembering is on or the account is a guest; otherwise
        // any stored password is deleted.
        if (m_rememberPassword || IsGuest)
            PlayerPrefs.SetString(LastPasswordKey, m_lastPassword);
        else
            PlayerPrefs.DeleteKey(LastPasswordKey);
        SetBool(RememberPasswordKey, m_rememberPassword);

        PlayerPrefs.SetString(LastLangCodeKey, m_lastLangCode);

		SetBool(DisplayVideoOnStartKey, m_displayVideoOnStart);
        PlayerPrefs.SetInt(TutorialStateKey, m_tutorialState);

        SetBool(CollectionCardListModeKey, m_collectionCardListFullMode);
        SetBool(DeckBuildingCardListModeKey, m_deckBuildingCardListFullMode);

        foreach (var lastSelectedDeckPair in m_lastSelectedDeck)
        {
            PlayerPrefs.SetString(LastDeckSelectedKey + lastSelectedDeckPair.Key, lastSelectedDeckPair.Value.ToString());
        }

        foreach (var selectedCustoPair in m_selectedCustos)
        {
            string god = selectedCustoPair.Key.ToString();
            foreach (var custoPair in selectedCustoPair.Value)
            {
                // Casting back to int turns uint.MaxValue into -1, the same sentinel
                // LoadPlayerPrefs maps back on the next load.
                PlayerPrefs.SetInt(CustoSelectedKey + god + "_" + custoPair.Key, (int) custoPair.Value);
            }
        }

        // Delete deprecated keys
        PlayerPrefs.DeleteKey("ShowHelpTooltip");
        PlayerPrefs.DeleteKey("TutoShowExpandSpawnArea");
        PlayerPrefs.DeleteKey("QualityLevel");
        PlayerPrefs.DeleteKey("Fullscreen");
        PlayerPrefs.DeleteKey("Tutorial");
        PlayerPrefs.DeleteKey(DeprecatedTutorialStateKey);

        var gods = Enums.GetValues<God>();
        var custoTypes = Enums.GetValues<CustomisationSlotType>();
        foreach (var god in gods)
        {
            // This loop covers every god, None included, unlike the load loop.
            PlayerPrefs.DeleteKey(DeprecatedLastDeckSelectedKey + god);
            foreach (var slot in custoTypes)
            {
                PlayerPrefs.DeleteKey(DeprecatedCustoSelectedKey + god + "_" + slot);
            }
        }

        // Flushes PlayerPrefs to storage before the dirty flag is cleared.
        PlayerPrefs.Save();
        m_dirty = false;
	}
    #endregion

    #region Android 
    /// <summary>
    /// In order to reduce the load on the android devices, changes the targetFramerate and screen resolution
    /// </summary>
    internal static void OptimizeForAndroid()
    {
        // Runs only while the marker key is absent: forces low quality once and records the
        // marker, so later launches keep whatever level the player picks. Setting m_isQualityLow
        // directly means a later UpdateQualitySettings sees no change and raises no event.
        if (!PlayerPrefs.HasKey("Android_Initial_Quality_Set"))
        {
            m_isQualityLow = true;
            QualitySettings.SetQualityLevel(LowQualityLevelIndex);
            PlayerPrefs.SetInt("Android_Initial_Quality_Set", LowQualityLevelIndex);
            PlayerPrefs.Save();
        }

        // The frame rate cap and resolution change apply only while the low quality level is
        // active.
        if (QualitySettings.GetQualityLevel() != LowQualityLevelIndex)
        {
            return;
        }

        Debug.Log("[ANDROID] Set low quality for device");

        Application.targetFrameRate = 30;

        // SPRITES HAVE BEEN UPDATED With @X2 resolution, which means that
        // maximum resolution should not exceed 2048x1080
        if (Screen.dpi >= 400f && (Screen.width >= 2000))
        {
            // Halves both sides in fullscreen, for example a 2400x1080 screen at 420 dpi becomes
            // 1200x540.
            Screen.SetResolution(Screen.width / 2, Screen.height / 2, true);
        }
    }
    #endregion
    
    /// <summary>
    /// Forces graphic settings to be within the supported options. Used when loading the game.
    /// </summary>
    public static void ForceSupportedSettings()
    {
        OptionCategoryDisplay.ForceSupportedSettings();
    }

    #region Ugly way to handle VSyncCount
    /// <summary>
    /// Overrides (and hide) the VSync setting.
    /// To return back to normal, call <see cref="RestoreVSync()"/>
    /// </summary>
    /// <param name="value">The value.</param>
    public static void OverrideVSync(int value)
    {
        m_VSyncOverriden = true;
        // The stored VSyncCount is left untouched, so Save still writes the player's own value
        // during an override.
        QualitySettings.vSyncCount = value;
    }

    /// <summary>
    /// Restores the back the VSync setting.
    /// </summary>
    public static void RestoreVSync()
    {
        m_VSyncOverriden = false;
        // Puts the engine back on the stored player value.
        QualitySettings.vSyncCount = VSyncCount;
    }
    #endregion

    /// <summary>
    /// Notifies the bad language code.
    /// Corrections the bad language code by the default language code. 
    /// </summary>
    /// <returns>True if a correction was needed. False otherwise.</returns>
    public static bool NotifyBadLanguageCode()
    {
        if (DefaultLangCode != LastLangCode)
        {
            // Goes through the setter so the dirty flag is raised and the immediate Save writes
            // it.
            LastLangCode = DefaultLangCode;
            PlayerPreferences.Save();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Updates the quality settings.
    /// </summary>
    public static void UpdateQualitySettings()
    {
        // The event fires only on a transition; since the cached flag starts false, a first call
        // while already on low quality fires it.
        bool isQualityLow = (QualitySettings.GetQualityLevel() == LowQualityLevelIndex);

        if(isQualityLow != m_isQualityLow)
        {
            m_isQualityLow = isQualityLow;
            if (OnQualitySettingsChanged != null)
            {
                OnQualitySettingsChanged();
            }
        }
    }

    #region Convert boolean to and from integer
    static bool GetBool(string key, bool defaultValue = false)
    {
        // Booleans are stored as 0 or 1, and any nonzero stored integer reads back as true.
        var iDefaultValue = defaultValue ? 1 : 0;
        var iReturnValue = PlayerPrefs.GetInt(key, iDefaultValue);
        return Convert.ToBoolean(iReturnValue);
    }

    static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }
    #endregion

    static string LogProperties()
    {
        var output = string.Empty;

        // Collects every public static property, so adding a property adds a line to this output.
        var properties = typeof(PlayerPreferences).GetProperties(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy);

        foreach (var prop in properties)
        {
            switch (prop.Name)
            {
                // The constant's text matches the LastPassword property name, so that value is
                // printed as asterisks of the same length.
                case LastPasswordKey:
                    {
                        output += prop.Name + " : " + string.Empty.PadRight(prop.GetValue(null, null).ToString().Length, '*');
                        break;
                    }

                case "LastSelectedDeckId":
                    {
                        // Prints the raw stored Guid instead of calling the property, which would
                        // consult the deck configuration.
                        output += prop.Name + " : " + m_preferencesOnServer.LastSelectedDeck.ToString();
                        break;
                    }

                case "LastTournamentDeckId":
                {
                    output += prop.Name + " : " + m_preferencesOnServer.LastTournamentDeck.ToString();
                    break;
                }

                default:
                {
                    output += prop.Name + " : " + prop.GetValue(null, null).ToString();
                    break;
                }
            }
            output += "\n";
        }

        return output;
    }
}

/// <summary>
/// Holds the preferences kept on the server; its public properties are what gets serialized and
/// populated.
/// </summary>
public class PreferencesOnServer
{
    /// <summary>
    /// No type names are written, unknown JSON members are skipped on load, and value converters
    /// are shared with GameDataSerialization.
    /// </summary>
    static readonly JsonSerializerSettings JSON_SETTINGS = new JsonSerializerSettings
    {
        TypeNameAssemblyFormat = FormatterAssemblyStyle.Simple,
        TypeNameHandling = TypeNameHandling.None,
        MissingMemberHandling = MissingMemberHandling.Ignore,
        ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore,
        Converters = GameDataSerialization.JSON_SETTINGS.Converters
    };

    public PreferencesOnServer()
    {
        // These defaults hold until Load populates the object from server JSON.
        LastMainMenu = MainMenuGameType.Play;
        LastGameType = GameType.RANDOM_RANKED;
        LastSelectedDeck = Guid.Empty;
        LastTournamentDeck = Guid.Empty;
    }

    public Guid LastSelectedDeck { get; set; }

    public Guid LastTournamentDeck { get; set; }

    public MainMenuGameType LastMainMenu { get; set; }

    public GameType LastGameType { get; set; }

    /// <summary>
    /// The JSON last handed to the connection, used to skip resending identical content.
    /// </summary>
    string m_lastSerialize = string.Empty;

    public void Save(IOmgConnection connection)
    {
        var serializedPrefs = JsonConvert.SerializeObject(this, Formatting.Indented, JSON_SETTINGS);
        // Serialization is deterministic for the same values, so unchanged preferences produce the
        // same string and are not sent again.
        if (m_lastSerialize == serializedPrefs)
        {
            return;
        }

        // Oversized JSON is logged and not sent; m_lastSerialize is left unchanged, so the same
        // content is checked again on the next call.
        if (serializedPrefs.Length > 2048)
        {
            Debug.LogErrorFormat("[PlayerPreferences] Serialized preferences are too big ({0}). Size should be under 2048 B or the server limit should be increased).", serializedPrefs.Length);
            return;
        }

        // Recorded before the server replies, so an identical later call is skipped whatever the
        // reply turns out to be.
        m_lastSerialize = serializedPrefs;
        var command = Pelnerix.OMG.Player.PlayerPublicProtocol.UpdateClientPrefsCmd.CreateBuilder()
            .SetSerializedPrefs(serializedPrefs)
            .Build();

        // The reply arrives through the callback and is only logged; nothing here retries or
        // changes state.
        connection.Ask<Pelnerix.OMG.Player.PlayerPublicProtocol.UpdateClientPrefsEvent>(command, OmgServerConnection.PLAYER_SERVICE_ID, result =>
        {
            if (result.Success)
            {
                Debug.Log("[PlayerPreferences] Preferences successfully saved on server.");
            }
            else
            {
                Debug.LogErrorFormat("[PlayerPreferences] Error while saving preferences on server\n{0}.", result);
            }
        });
    }

    public void Load(string serialized)
    {
        if (string.IsNullOrEmpty(serialized))
        {
            return;
        }

        try
        {
            // PopulateObject overwrites only members present in the JSON, so absent ones keep
            // their current values; a parse error is logged and not rethrown.
            JsonConvert.PopulateObject(serialized, this, JSON_SETTINGS);
        }
        catch (Exception ex)
        {
            Debug.LogError("[PlayerPreferences] Preferences could not be loaded from server: \n" + ex.Message);
        }
    }
}
