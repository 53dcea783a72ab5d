/*
 * Boots and serves the whole client from one persistent scene object. Awake records the static
 * instance, loads player preferences, connects the transition layer and picks a boot language from
 * Resources. Initialize then runs one coroutine that checks the bundle manifest, loads asset
 * bundles in a fixed order, fills the card, god, quest and factory data and, last, audio and UI.
 * Localized text, language switching, server URL building, API token requests, board blur and
 * spawn helpers all read the shared instance, so most static members expect Awake to have run
 * first. A boot failure shows a localized popup whose OK button quits the application.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using Pelnerix.Framework.i18n;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Transition;
using Pelnerix.Transition.Messages;
using Pelnerix.OMG.Audio;
using Pelnerix.OMG.Network;
using Pelnerix.Spin.Connector.Network;
using static Assets.Code.Core.ActionsDelaying;
using Assets.Code.Game.Main;
using Assets.Code.Game.Datas.Boosters;
using Assets.Code.Game.Datas.Configurations;
using Assets.Code.Game.Datas.EvolutiveCard;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

using AudioConfiguration = Pelnerix.OMG.Audio.AudioConfiguration;

public class GameSingleton : MonoBehaviour {

	/// <summary>
	/// Raised at the end of a successful main-language reload, after all translators have been
	/// refreshed. A change that only swaps the boot language, before initialization has loaded a
	/// main language, does not raise it.
	/// </summary>
	public System.Action OnLanguageChanged;

	/// <summary>
	/// The card drag, preview, play and targeting delegates are shared hooks on the instance that
	/// other components assign and invoke. Nothing in this class invokes any of them.
	/// </summary>
	public System.Action<CardView> OnCardDragBegin;
	public System.Action<CardView> OnCardDrag;
	public System.Action<CardView, bool> OnCardDragError;
	public System.Action<CardView, Vector3, CardPlayingState> OnCardDragEnd;
	public System.Action<CardView> OnCardDragCancelled;

	public System.Action<CardView> OnCardPreviewBegin;
	public System.Action<CardView> OnCardPreviewEnd;

	public System.Action<CardView> OnCardPlayed;

	public System.Action<CardView> OnSecondaryTargetBegin;
	public System.Action<CardView, CardTargetLocation, CardTargetLocation, CardPlayingState> OnSecondaryTargetEnd;

	[SerializeField]
	protected bool m_clientValidation;
	/// <summary>
	/// Set in the inspector only; there is no setter at run time.
	/// </summary>
	public bool ClientValidation { get { return m_clientValidation; } }

	[Space]
	[SerializeField]
	protected EventSystem m_eventSystem;

	/// <summary>
	/// Falls back to Unity's current EventSystem while no instance exists, for example before this
	/// object's Awake has run.
	/// </summary>
	public static EventSystem EventSystem {
		get {
			if (m_instance == null) {
				return EventSystem.current;
			}

			return m_instance.m_eventSystem;
		}
	}

	[SerializeField]
	protected StandaloneInputModule m_inputModule;
	public StandaloneInputModule InputModule { get { return m_inputModule; } }

	[Space]
	[SerializeField]
	protected Camera m_cameraUI;
	public Camera CameraUI { get { return m_cameraUI; } }

	[SerializeField]
	protected Camera m_cameraBoard;
	public Camera CameraBoard { get { return m_cameraBoard; } }

	[Space]
	[SerializeField]
	protected Canvas m_canvasUIWorld;
	public Canvas CanvasUIWorld { get { return m_canvasUIWorld; } }

	[SerializeField]
	protected Canvas m_canvasUI;
	public Canvas CanvasUI { get { return m_canvasUI; } }

	[SerializeField]
	protected Canvas m_canvasUITop;
	public Canvas CanvasUITop { get { return m_canvasUITop; } }

	[SerializeField]
	protected Canvas m_canvasUIOverlay;
	public Canvas CanvasUIOverlay { get { return m_canvasUIOverlay; } }

	[SerializeField]
	protected StandaloneNavigation m_standaloneNavigation;
	public StandaloneNavigation StandaloneNavigation { get { return m_standaloneNavigation; } }

	/// <summary>
	/// Assigned in Awake and never cleared here. If a second copy of this component wakes, it
	/// overwrites the reference.
	/// </summary>
	private static GameSingleton m_instance;
	public static GameSingleton Instance { get { return m_instance; } }
	public static bool HasInstance { get { return m_instance != null; } }
	/// <summary>
	/// True only once the initialization coroutine has reached its end. A run that stops on an
	/// error leaves it false.
	/// </summary>
	public static bool IsInitialized { get { return (m_instance != null) && m_instance.m_initialized; } }

	protected bool m_initialized;
	/// <summary>
	/// Holds the running initialization coroutine so repeated Initialize calls share it. It is set
	/// back to null when initialization succeeds.
	/// </summary>
	protected Coroutine m_initializationCoroutine;

	/// <summary>
	/// Loaded from Resources in Awake. Every boot-language lookup checks language codes against
	/// this list.
	/// </summary>
	protected SupportedLanguageList m_supportedLanguageList;
	/// <summary>
	/// The boot language comes from Resources and is available before any bundle is loaded, so
	/// loading screens and boot error popups read their text from it.
	/// </summary>
	protected LanguageData m_bootLanguage;
	/// <summary>
	/// The main language comes from a language asset bundle. It stays null until initialization has
	/// loaded that bundle, and the GetText lookups return a placeholder until then.
	/// </summary>
	protected LanguageData m_mainLanguage;

	protected TransitionConnection m_transitionConnection;

	/// <summary>
	/// The card, evolutive card, booster and god data tables are created empty and filled during
	/// initialization from the bundles that are loaded for the moment. The accessors in the Cards
	/// region only return data after that step.
	/// </summary>
	protected readonly TradingCardDictionary m_tradingCardDictionary = new TradingCardDictionary();
	protected readonly EvolutiveCardDictionary m_evolutiveCardDictionary = new EvolutiveCardDictionary();
	protected readonly BoostersDictionary m_boostersDictionary = new BoostersDictionary();
	protected readonly GodDataDictionary m_godDataDictonary = new GodDataDictionary();
	protected readonly GodUIAssetDictionnary m_godUIAssetDictionnary = new GodUIAssetDictionnary();
	/// <summary>
	/// Names of the objects that currently ask for the board blur. A name can appear more than
	/// once, and the blur stays on while the list is not empty.
	/// </summary>
	private readonly List<string> m_blurBy = new List<string>(1);

	/// <summary>
	/// One shared format provider for every localized string.Format call in this class.
	/// </summary>
	private static readonly i18nFormatProvider i18nFormatter = new i18nFormatProvider();

	#region Event Definition
	/// <summary>
	/// Static event, raised by TriggerServerUrlsLoaded only when the current server info carries
	/// URLs.
	/// </summary>
	public static event Action OnServerUrlsLoaded;
	#endregion

	#region MonoBehaviour Methods

	/// <summary>
	/// Passed to TransitionConnector.GetAppId when an API token is requested.
	/// </summary>
	public const int APP_ID = (1 << 4) + 1;
	public const float PIXEL_PER_UNIT = 100.0f;

	/// <summary>
	/// PlayerPrefs key that stores the manifest crc of the last fully initialized bundle set.
	/// </summary>
	public const string LastManifestBundleCrc = "LastManifestBundleCrc";
	/// <summary>
	/// 30 × 24 × 60 × 60 = 2,592,000 seconds. This is assigned to Unity's Caching.expirationDelay
	/// during initialization.
	/// </summary>
	private const int CacheExpirationDelay = 30 * 24 * 60 * 60; // 1 month in second

	/// <summary>
	/// Turns off stack traces for plain logs and warnings, but not for errors, then writes a start
	/// banner with the UTC time and the build version joined with the profile.
	/// </summary>
	private void InitializeLogging()
	{
		// Callstack setup
		Application.SetStackTraceLogType(LogType.Log, StackTraceLogType.None);
		Application.SetStackTraceLogType(LogType.Warning, StackTraceLogType.None);
		string dateStr = System.DateTime.UtcNow.ToString("dd/MM/yyyy HH:mm:ss.fff");
		string versionStr = BuildInfo.Version + BuildInfo.Profile;
		Debug.LogFormat("=== START {0} ===\nversion: {1}", dateStr, versionStr);
	}

	/// <summary>
	/// The order matters. The instance is stored before any other step so static accessors work.
	/// Preferences are loaded before ForceSupportedSettings adjusts them. The language list is
	/// loaded before SetBootLanguage, which checks codes against it.
	/// </summary>
	public void Awake() {
		InitializeLogging();
		
		m_instance = this;
		DontDestroyOnLoad(this);

		// The board camera starts inactive, and the UI camera clears to a solid colour instead.
		m_cameraUI.clearFlags = CameraClearFlags.SolidColor;
		m_cameraBoard.gameObject.SetActive(false);

		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		SocialManager.Init();

		if (Application.isMobilePlatform)
		{
			// On mobile, screens taller than 768 pixels use full-resolution textures (limit 0).
			// Shorter ones drop one mip level (limit 1): a 720-pixel-high screen gets 1.
			QualitySettings.masterTextureLimit = Screen.height > 768 ? 0 : 1;

			IAPManager.Instance.InitializePurchasing();

			PlayerPreferences.OptimizeForAndroid();
		}

		// If PlayerPreferences is like a io file i need this line, else it's never read from IO
		PlayerPreferences.Load();
		
		// Must be called after PlayerPreferences.Load().
		PlayerPreferences.ForceSupportedSettings();

		// The connection is kept for RequestApiToken and the TransitionConnection property.
		m_transitionConnection = TransitionConnector.TryConnect(this);

		InitializeLanguageList();
		// Uses the language reported by the transition connector. SetBootLanguage falls back to
		// the saved language when that one cannot be loaded.
		SetBootLanguage(TransitionConnector.GetLanguage());
	}

	/// <summary>
	/// A coroutine. It waits for the configuration file to be read and stored before copying its
	/// server-message logging flag onto the game and chat connections.
	/// </summary>
	protected IEnumerator Start() {
		yield return ApplicationConf.ReadFromConfigFile(
			new Action<ApplicationConf>((a)=> { OmgMain.Configuration = a; }));

		if (OmgMain.Connection != null)
		{
			OmgMain.Connection.LogMessage = OmgMain.Configuration.LogServerMessage;
		}
		else
		{
			Debug.LogWarning("[GameSingleton.Start] no Spin Connection");
		}
		
		if (OmgMain.Chat != null)
		{
			OmgMain.Chat.LogMessage = OmgMain.Configuration.LogServerMessage;
		}
	}

	/// <summary>
	/// Any mouse button release counts as player activity and sets KeepAlive on the game
	/// connection.
	/// </summary>
	protected void Update()
	{
		if (Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1) || Input.GetMouseButtonUp(2)) {
			if (OmgMain.Connection != null){
				OmgMain.Connection.KeepAlive = true;
			}
		}
	}

	/// <summary>
	/// Preferences are always saved locally. They are pushed to the server only when the connection
	/// is in the logged-in state.
	/// </summary>
	protected void OnApplicationQuit() {
		PlayerPreferences.Save();

		if (OmgMain.Connection != null && OmgMain.Connection.ConnectionState == ConnectionStatus.ConnectionLogged)
		{
			PlayerPreferences.SaveOnServer(OmgMain.Connection);
		}
	}

	#endregion

	#region Initialization

	/// <summary>
	/// Can be called more than once. After success it reports progress 1.0 right away and returns
	/// null. While a run is in progress, it returns the coroutine that is already running instead
	/// of starting a second one. The callback receives a fraction from 0 to 1 and a localized
	/// status text.
	/// </summary>
	public Coroutine Initialize(UnityAction<float, string> progressCallback = null)
	{
		if (m_initialized) {
			if(progressCallback != null)
			{
				progressCallback.Invoke(1.0f, string.Empty);
			}
			return null;
		}

		if (m_initializationCoroutine == null) {
			m_initializationCoroutine = StartCoroutine(InitializationCoroutine(progressCallback));
		}

		return m_initializationCoroutine;
	}

	/// <summary>
	/// Each step waits on an asynchronous operation, checks its error and its asset, and on failure
	/// shows the boot error popup and ends the coroutine. Steps after the failure never run. The
	/// progress counter goes up once per handled bundle and feeds NotifyInitializationProgress.
	/// </summary>
	protected IEnumerator InitializationCoroutine(UnityAction<float, string> progressCallback)
	{
		// VSync is overridden for the length of the loading. RestoreVSync runs near the end of a
		// successful run.
		PlayerPreferences.OverrideVSync(0);

		if (progressCallback != null) {
			string loadingText = m_bootLanguage.GetText(i18nBootKey.LOADING_INIT.ToString());
			progressCallback.Invoke(0.0f, loadingText);
		}
		
		// Needs CurrentServerInfo to be set beforehand. GetUrl returns null without it, which ends
		// here with a bundle-manager error.
		string sourceAssetBundleURL = GetUrl(KrosmagaUrls.BundlesUrl);

		if (sourceAssetBundleURL == null)
		{
			Debug.LogErrorFormat("[Initialization] Unable to get sourceAssetBundleURL from connection {0}.", (CurrentServerInfo == null) ? "unknown" : CurrentServerInfo.Name);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDLMNGR_INIT_ERROR);

			yield break;
		}

		sourceAssetBundleURL = BuildInfoHelper.FormatURL(sourceAssetBundleURL);

		// Initialize AssetBundleManager.
		AssetBundleManagerInitOperation assetBundleManagerInitOp = AssetBundleManager.Initialize(sourceAssetBundleURL);

		while (!assetBundleManagerInitOp.isDone) {
			yield return null;
		}

		if (assetBundleManagerInitOp.error != null) {
			Debug.LogError(assetBundleManagerInitOp.error);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDLMNGR_INIT_ERROR);

			yield break;
		}

		if (!AssetBundleManager.initialized) 
		{
			Debug.LogError("[Initialization] Failed to initialize AssetBundleManager.");
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDLMNGR_INIT_ERROR);
			yield break;
		}

		// Check for manifest changes, in this case force a crc check.
		if (!AssetBundleManager.simulationMode) {

			AssetBundleCrcManifest crcManifest = assetBundleManagerInitOp.crcManifest;

			// A manifest built for a different version stops the boot with the out-of-date popup.
			// This only applies when the app version's build number is non-zero.
			if (crcManifest.build != BuildInfo.Version && BuildInfo.AppVersionUsed.Build_ != 0) 
			{
				Debug.LogError("[Initialization] Client is out of date and needs to be updated.");
				HandleOutOfDateClientError();
				yield break;
			}

			// If the stored crc differs from the manifest's crc, or nothing is stored (read as 0),
			// every bundle is verified again in this run. The new crc is stored only after a
			// successful run, so a failed run verifies again the next time.
			uint lastManfiestBundleCrc = (uint)PlayerPrefs.GetInt(LastManifestBundleCrc, 0);

			if (lastManfiestBundleCrc != crcManifest.crc) {
				Debug.Log("[Initialization] Bundle upgraded, force crc verification.");
				AssetBundleManager.ForceCrcCheck = true;
			}

		}

		// Cached bundles that go unused for 2,592,000 seconds can be evicted by Unity.
		Caching.expirationDelay = CacheExpirationDelay;

		// Initialization progress calculation.
		string[] bundleNames = AssetBundleManager.GetBundleNames();
		int bundleCount = bundleNames.Length;

		// Kept as a float so the progress division is not an integer division.
		float loadedBundleCount = 0.0f;

		bool debugBundleIsInCache;

		// Bundle data
		const string binBundle = "data/bin";
		// In simulation mode this step only reports progress and loads nothing.
		debugBundleIsInCache = AssetBundleManager.AssetBundleIsInCache(binBundle);
		NotifyInitializationProgress(binBundle, debugBundleIsInCache, loadedBundleCount, bundleCount, progressCallback);

		if (!AssetBundleManager.simulationMode) {

			AssetBundleLoadOperation bundleLoadOp = AssetBundleManager.LoadAssetBundle(binBundle, true);
			while (!bundleLoadOp.isDone) { yield return null; }

			if (bundleLoadOp.error != null) {
				Debug.LogErrorFormat("[Initialization] Error while loading data binaries: {0}", bundleLoadOp.error);
				HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_DATA_ERROR, bundleLoadOp.errorType);

				yield break;
			}
		}

		loadedBundleCount++;

		// Languages
		SupportedLanguageList.Entry[] supportedLanguages = m_supportedLanguageList.data;
		int supportedLanguageCount = supportedLanguages.Length;

		string languageCode = m_bootLanguage.code;

		for (int i = 0; i < supportedLanguageCount; ++i) {
			string code = supportedLanguages[i].code;

			if (code == languageCode) {
				continue;
			}

			string bundleName = AssetBundleUtility.GetLanguageBundleName(code);

			debugBundleIsInCache = AssetBundleManager.AssetBundleIsInCache(bundleName);
			NotifyInitializationProgress(bundleName, debugBundleIsInCache, loadedBundleCount, bundleCount, progressCallback);

			AssetBundleCacheOperation bundleCacheOp = AssetBundleManager.CacheAssetBundle(bundleName);
			while (!bundleCacheOp.isDone) { yield return null; }

			if (bundleCacheOp.error != null) {
				Debug.LogErrorFormat("[Initialization] Error while caching language bundle: {0}", bundleCacheOp.error);
				HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_LANG_ERROR, bundleCacheOp.errorType);

				yield break;
			}
			
			loadedBundleCount++;
		}

		// Main Language
		AssetBundleManager.SetLanguageVariant(languageCode);
		string languageBundle = AssetBundleUtility.GetLanguageBundleName(languageCode);

		debugBundleIsInCache = AssetBundleManager.AssetBundleIsInCache(languageBundle);
		NotifyInitializationProgress(languageBundle, debugBundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
		AssetBundleLoadOperation bundleLoadIniMainLanguage = AssetBundleManager.LoadAssetBundle(languageBundle, true);

		while (!bundleLoadIniMainLanguage.isDone) { yield return null; }

		if (bundleLoadIniMainLanguage.error != null) {
			Debug.LogErrorFormat("[Initialization] Error while loading main language bundle: {0}", bundleLoadIniMainLanguage.error);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_LANG_ERROR, bundleLoadIniMainLanguage.errorType);

			yield break;
		}

		// The bundle must contain an asset named "Data.asset" of type LanguageData. A missing
		// asset is caught by the null check below.
		AssetBundleLoadAssetOperation languageAssetLoadOperationIni = AssetBundleManager.LoadAsset<LanguageData>(languageBundle, "Data.asset");
		while (!languageAssetLoadOperationIni.isDone) { yield return null; }

		if (languageAssetLoadOperationIni.error != null) {
			Debug.LogErrorFormat("[Initialization] Error while loading main language asset: {0}", languageAssetLoadOperationIni.error);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_LANG_ERROR);

			yield break;
		}

		m_mainLanguage = languageAssetLoadOperationIni.GetAsset<LanguageData>();

		if (null == m_mainLanguage) {
			Debug.LogError("[Initialization] Could not find LanguageData.");
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_LANG_ERROR);

			yield break;
		}

		// Initialize is called before the counter moves on, so the main language is ready before
		// any later step can fail.
		m_mainLanguage.Initialize();
		loadedBundleCount++;

		// Card Data
		const string cardsBundle = "data/cards";

		debugBundleIsInCache = AssetBundleManager.AssetBundleIsInCache(cardsBundle);
		NotifyInitializationProgress(cardsBundle, debugBundleIsInCache, loadedBundleCount, bundleCount, progressCallback);

		AssetBundleLoadOperation cardsBundleLoadOp = AssetBundleManager.LoadAssetBundle(cardsBundle, false);
		while (!cardsBundleLoadOp.isDone) { yield return null; }

		if (cardsBundleLoadOp.error != null) {
			Debug.LogErrorFormat("[Initialization] Error while loading cards data: {0}", cardsBundleLoadOp.error);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR, cardsBundleLoadOp.errorType);

			yield break;
		}

		// The trading cards load asynchronously and report failure through a flag rather than a
		// return value.
		yield return m_tradingCardDictionary.InitializeCardAsync(cardsBundle);
		if(m_tradingCardDictionary.initializationFailed) {
			Debug.LogErrorFormat("[Initialization] Failed to initialize trading cards from bundle named '{0}'.", cardsBundle);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_DATA_ERROR);

			yield break;
		}

		if (!m_evolutiveCardDictionary.Initialize(cardsBundle)) {
			Debug.LogErrorFormat("Failed to initialize evolutive card data from bundle named '{0}'.", cardsBundle);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_DATA_ERROR);

			yield break;
		}
		
		if (!m_boostersDictionary.Initialize(cardsBundle)) {
			Debug.LogErrorFormat("Failed to initialize boosters from bundle named '{0}'.", cardsBundle);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_DATA_ERROR);

			yield break;
		}

		AssetBundleManager.UnloadAssetBundle(cardsBundle, false, false);
		loadedBundleCount++;

		const string customisationBundle = "data/customisations";

		debugBundleIsInCache = AssetBundleManager.AssetBundleIsInCache(customisationBundle);
		NotifyInitializationProgress(customisationBundle, debugBundleIsInCache, loadedBundleCount, bundleCount, progressCallback);

		// The customisation dictionary must load its data successfully before it is published on
		// OmgMain.
		AssetBundleLoadOperation customisationBundleLoadOp = AssetBundleManager.LoadAssetBundle(customisationBundle, true);
		while (!customisationBundleLoadOp.isDone) { yield return null; }

		if (customisationBundleLoadOp.error != null) {
			Debug.LogErrorFormat("[Initialization] Error while loading customisation data: {0}", customisationBundleLoadOp.error);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR, customisationBundleLoadOp.errorType);

			yield break;
		}

		AssetBundleLoadAssetOperation customisationDictionaryLoadOp = AssetBundleManager.LoadAsset<CustomisationDictionary>(customisationBundle, "CustomisationDictionary.asset");
		while (!customisationDictionaryLoadOp.isDone) { yield return null; }

		if (customisationDictionaryLoadOp.error != null) {
			Debug.LogErrorFormat("[Initialization] Error while loading Customisation Dictionary: {0}", customisationDictionaryLoadOp.error);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR);

			yield break;
		}

		CustomisationDictionary customisationDictionary = customisationDictionaryLoadOp.GetAsset<CustomisationDictionary>();
		if (!customisationDictionary.LoadData()) {
			Debug.LogError("[Initialization] Error while loading Customisation Dictionary.");
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_DATA_ERROR);

			yield break;
		}

		OmgMain.CustomisationDictionary = customisationDictionary;

		AssetBundleManager.UnloadAssetBundle(customisationBundle, false, false);
		loadedBundleCount++;

		// Gods data
		const string godsBundle = "data/gods";
		debugBundleIsInCache = AssetBundleManager.AssetBundleIsInCache(godsBundle);
		NotifyInitializationProgress(godsBundle, debugBundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
		// God data is read into the god table while the bundle is loaded, then the bundle is
		// unloaded.
		AssetBundleLoadOperation godsBundleLoadOp = AssetBundleManager.LoadAssetBundle(godsBundle, false);
		while (!godsBundleLoadOp.isDone) { yield return null; }

		if (godsBundleLoadOp.error != null) {
			Debug.LogErrorFormat("[Initialization] failed to load god data bundle named '{0}': {1}", godsBundle, godsBundleLoadOp.error);
			HandleInitializationError( i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR, godsBundleLoadOp.errorType);

			yield break;
		}

		if (!m_godDataDictonary.Initialize(godsBundle)) {
			Debug.LogErrorFormat("[Initialization] Failed to initialize god from bundle named '{0}'.", godsBundle);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_DATA_ERROR);

			yield break;
		}

		AssetBundleManager.UnloadAssetBundle(godsBundle, false, false);
		loadedBundleCount++;
		
		// Quests data
		const string questsBundle = "data/quests";

		debugBundleIsInCache = AssetBundleManager.AssetBundleIsInCache(questsBundle);
		NotifyInitializationProgress(questsBundle, debugBundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
		AssetBundleLoadOperation questsBundleLoadOp = AssetBundleManager.LoadAssetBundle(questsBundle, false);
		while (!questsBundleLoadOp.isDone) { yield return null; }

		if (questsBundleLoadOp.error != null) {
			Debug.LogErrorFormat("[Initialization] Error while loading quests data: {0}.", questsBundleLoadOp.error);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR, questsBundleLoadOp.errorType);

			yield break;
		}

		// Quests and both offering asset sets come from this one bundle. The quest dictionary is
		// handed to the quest manager before the offerings manager, which also takes the evolutive
		// card table.
		QuestDictionnary questDictionary = new QuestDictionnary();

		if (!questDictionary.InitializeQuest(questsBundle)) {
			Debug.LogErrorFormat("[Initialization] Failed to initialize quests from bundle named '{0}'.", questsBundle);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_DATA_ERROR);

			yield break;
		}

		// A null array from either offering load stops the boot. An empty array passes this check.
		OfferingAsset[] offerings = AssetBundleManager.LoadAllAssetsImmediate<OfferingAsset>(questsBundle);

		if (offerings == null) {
			Debug.LogErrorFormat("Failed to initialize offerings from bundle named '{0}'.", questsBundle);

			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_DATA_ERROR);
			yield break;
		}
		
		OfferingsSheetAsset[] offeringsSheet = AssetBundleManager.LoadAllAssetsImmediate<OfferingsSheetAsset>(questsBundle);

		if (offeringsSheet == null) {
			Debug.LogErrorFormat("Failed to initialize offering sheets from bundle named '{0}'.", questsBundle);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_DATA_ERROR);
			yield break;
		}

		OmgMain.QuestManager.Initialize(questDictionary);
		if (!OmgMain.OfferingsManager.Initialize(offerings, offeringsSheet, m_evolutiveCardDictionary, questDictionary)) {
			Debug.LogError("[Initialization] Failed to initialize offerings manager.");
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_DATA_ERROR);
			yield break;
		}

		AssetBundleManager.UnloadAssetBundle(questsBundle, false, false);
		loadedBundleCount++;

		// Factories
		const string prefabFactoriesBundle = "factories/prefab_factories";

		debugBundleIsInCache = AssetBundleManager.AssetBundleIsInCache(prefabFactoriesBundle);
		NotifyInitializationProgress(prefabFactoriesBundle, debugBundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
		AssetBundleLoadOperation bundlePrefabFactoriesOp = AssetBundleManager.LoadAssetBundle(prefabFactoriesBundle, true);
		while (!bundlePrefabFactoriesOp.isDone) { yield return null; }

		if (bundlePrefabFactoriesOp.error != null) {
			Debug.LogErrorFormat("[Initialization] Error while loading prefab factories: {0}.", bundlePrefabFactoriesOp.error);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR, bundlePrefabFactoriesOp.errorType);

			yield break;
		}

		AssetBundleLoadAssetOperation deckConfigLoadOp = AssetBundleManager.LoadAsset<DeckConfiguration>(prefabFactoriesBundle, "Deck Config.asset");
		while (!deckConfigLoadOp.isDone) { yield return null; }

		if (deckConfigLoadOp.error != null) {
			Debug.LogErrorFormat("[Initialization] Error while loading Deck Configuration: {0}.", deckConfigLoadOp.error);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR);

			yield break;
		}

		DeckConfiguration deckConfig = deckConfigLoadOp.GetAsset<DeckConfiguration>();
		// A successful asset load is not enough: LoadData must also leave Data non-null.
		deckConfig.LoadData();

		if (deckConfig.Data == null)
		{
			Debug.LogError("[Initialization] Error while loading Deck Configuration.");
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_DATA_ERROR);

			yield break;
		}

		OmgMain.DeckConfiguration = deckConfig;

		AssetBundleLoadAssetOperation tooltipFactoryLoadOp = AssetBundleManager.LoadAsset<TooltipFactory>(prefabFactoriesBundle, "TooltipFactory.asset");
		while (!tooltipFactoryLoadOp.isDone) { yield return null; }

		if (tooltipFactoryLoadOp.error != null) {
			Debug.LogErrorFormat("[Initialization] Error while loading TooltipFactory: {0}.", tooltipFactoryLoadOp.error);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR);

			yield break;
		}

		TooltipFactory tooltipFactory = tooltipFactoryLoadOp.GetAsset<TooltipFactory>();

		if (null == tooltipFactory) {
			Debug.LogError("[Initialization] Could not find TooltipFactory");
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR);

			yield break;
		}

		OmgMain.TooltipFactory = tooltipFactory;

		AssetBundleLoadAssetOperation prefabFactoryLoadOp = AssetBundleManager.LoadAsset<PrefabFactory>(prefabFactoriesBundle, "PrefabFactory.asset");
		while (!prefabFactoryLoadOp.isDone) { yield return null; }

		if (prefabFactoryLoadOp.error != null) {
			Debug.LogErrorFormat("[Initialization] Error while loading PrefabFactory: {0}.", prefabFactoryLoadOp.error);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR);

			yield break;
		}

		PrefabFactory prefabFactory = prefabFactoryLoadOp.GetAsset<PrefabFactory>();

		if (null == prefabFactory) {
			Debug.LogError("[Initialization] Could not find PrefabFactory");
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR);

			yield break;
		}

		OmgMain.PrefabFactory = prefabFactory;

		loadedBundleCount++;

		// Offerings factories

		const string offeringsBundle = "ui/offerings";

		debugBundleIsInCache = AssetBundleManager.AssetBundleIsInCache(offeringsBundle);
		NotifyInitializationProgress(offeringsBundle, debugBundleIsInCache, loadedBundleCount, bundleCount, progressCallback);

		AssetBundleLoadOperation offeringBundleLoadOp = AssetBundleManager.LoadAssetBundle(offeringsBundle, true);
		while (!offeringBundleLoadOp.isDone) { yield return null; }

		if (offeringBundleLoadOp.error != null) {
			Debug.LogErrorFormat("[Initialization] Error while loaded offerings factory: {0}.", offeringBundleLoadOp.error);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR, offeringBundleLoadOp.errorType);

			yield break;
		}

		AssetBundleLoadAssetOperation offeringFactoriesOp = AssetBundleManager.LoadAsset<OfferingsFactory>(offeringsBundle, "OfferingsFactory.asset");
		while (!offeringFactoriesOp.isDone) { yield return null; }

		if (offeringFactoriesOp.error != null) {
			Debug.LogErrorFormat("[Initialization] Error while loading offerings factory: {0}.", offeringFactoriesOp.error);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR);

			yield break;
		}

		OfferingsFactory offeringFactory = offeringFactoriesOp.GetAsset<OfferingsFactory>();

		if (null == offeringFactory) {
			Debug.LogError("[Initialization] Could not find OfferingsFactory.");
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR);

			yield break;
		}

		OmgMain.OfferingsFactory = offeringFactory;

		loadedBundleCount++;

		// Boosters factories

		const string boostersBundle = "boosters";

		debugBundleIsInCache = AssetBundleManager.AssetBundleIsInCache(boostersBundle);
		NotifyInitializationProgress(boostersBundle, debugBundleIsInCache, loadedBundleCount, bundleCount, progressCallback);

		AssetBundleLoadOperation boosterFactoryBundleLoadOp = AssetBundleManager.LoadAssetBundle(boostersBundle, true);
		while (!boosterFactoryBundleLoadOp.isDone) { yield return null; }

		if (boosterFactoryBundleLoadOp.error != null) {
			Debug.LogErrorFormat("[Initialization] Error while loaded boosters factory: {0}.", boosterFactoryBundleLoadOp.error);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR, boosterFactoryBundleLoadOp.errorType);

			yield break;
		}

		AssetBundleLoadAssetOperation boostersFactoryOp = AssetBundleManager.LoadAsset<BoostersFactory>(boostersBundle, "BoostersFactory.asset");
		while (!boostersFactoryOp.isDone) { yield return null; }

		if (boostersFactoryOp.error != null) {
			Debug.LogErrorFormat("[Initialization] Error while loading boosters factory: {0}.", boostersFactoryOp.error);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR);

			yield break;
		}

		BoostersFactory boostersFactory = boostersFactoryOp.GetAsset<BoostersFactory>();

		if (null == boostersFactory) {
			Debug.LogError("[Initialization] Could not find BoostersFactory.");
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR);

			yield break;
		}

		OmgMain.BoostersFactory = boostersFactory;

		loadedBundleCount++;
		
		// God UI Data
		
		const string godUIBundle = "ui/gods";

		// The common god assets are loaded first. Then every GodDataUI asset in the bundle is
		// added to the god UI dictionary.
		debugBundleIsInCache = AssetBundleManager.AssetBundleIsInCache(godUIBundle);
		NotifyInitializationProgress(godUIBundle, debugBundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
		bool isGodUICategoryInBandle = false;

		AssetBundleLoadOperation godUIBundleLoadOp = AssetBundleManager.LoadAssetBundle(godUIBundle, isGodUICategoryInBandle);
		while (!godUIBundleLoadOp.isDone) { yield return null; }

		if (godUIBundleLoadOp.error != null) {
			Debug.LogErrorFormat("[Initialization] Error while loading common gods UI bundle: {0}.", godUIBundleLoadOp.error);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR, godUIBundleLoadOp.errorType);

			yield break;
		}
		
		const string godUICommonAssetsFileName = "CommonGodAssets.asset";
		AssetBundleLoadAssetOperation godUICommonAssetsOp = AssetBundleManager.LoadAsset<GodUICommonAssets>(godUIBundle, godUICommonAssetsFileName);
		while (!godUICommonAssetsOp.isDone) { yield return null; }

		if (godUICommonAssetsOp.error != null) {
			Debug.LogErrorFormat("[Initialization] Error while loading common gods UI assets: {0}.", godUICommonAssetsOp.error);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR);

			yield break;
		}

		GodUICommonAssets godUICommonAssets = godUICommonAssetsOp.GetAsset<GodUICommonAssets>();

		if (null == godUICommonAssets) {
			Debug.LogError("[Initialization] Could not find GodUICommonAssets.");
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR);

			yield break;
		}
		
		m_godUIAssetDictionnary.SetCommonAssets(godUICommonAssets);

		AssetBundleLoadAssetOperation godUIDataAssetsLoadOp = AssetBundleManager.LoadAllAssets<GodDataUI>(godUIBundle);
		while (!godUIDataAssetsLoadOp.isDone) { yield return null; }

		if (godUIDataAssetsLoadOp.error != null) {
			Debug.LogErrorFormat("[Initialization] Error while loading gods UI data assets: {0}.", godUIDataAssetsLoadOp.error);
			HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR);

			yield break;
		}

		GodDataUI[] godDataUIAssets = godUIDataAssetsLoadOp.GetAllAssets<GodDataUI>();

		int godDataUIAssetCount = godDataUIAssets.Length;
		for (int i = 0; i < godDataUIAssetCount; ++i) {
			m_godUIAssetDictionnary.AddGodAssets(godDataUIAssets[i]);
		}

		loadedBundleCount++;

		// Remaining asset bundles.
		for (int i = 0; i < bundleCount; ++i) {
			string bundleName = bundleNames[i];

			// Skip already loaded things.
			if (bundleName == binBundle) {
				continue;
			}
			else if (bundleName == cardsBundle) {
				continue;
			}
            else if (bundleName == godsBundle) {
                continue;
            }
			else if (bundleName == questsBundle) {
				continue;
			}
			else if (bundleName == prefabFactoriesBundle) {
				continue;
			}
			else if (bundleName == offeringsBundle) {
				continue;
			}
			else if (bundleName == boostersBundle) {
				continue;
			}
			else if (bundleName == godUIBundle) {
				continue;
			}
			else if (bundleName.StartsWith("localized/language.")) {
				continue;
			}

			debugBundleIsInCache = AssetBundleManager.AssetBundleIsInCache(bundleName);
			NotifyInitializationProgress(bundleName, debugBundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
			loadedBundleCount++;

			// A name such as "ui/gods/name" gives the god name "name". That name is parsed
			// case-insensitively into the God enum and selects the asset "godData_name.asset". The
			// asset is added to the dictionary, then the bundle is unloaded.
			if (bundleName.StartsWith("ui/gods/")) {
				string godName = bundleName.Substring("ui/gods/".Length);
				God god = (God)(Enum.Parse(typeof(God), godName, true));
				bool isGodDataCategoryInBundle = false;

				AssetBundleLoadOperation godUIDataBundleLoadOp = AssetBundleManager.LoadAssetBundle(bundleName, isGodDataCategoryInBundle);
				while (!godUIDataBundleLoadOp.isDone) { yield return null; }

				if (godUIDataBundleLoadOp.error != null) {
					Debug.LogErrorFormat("[Initialization] Error while loading gods UI data bundle named '{0}': {1}.",
						bundleName, godUIDataBundleLoadOp.error);

					HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR, godUIDataBundleLoadOp.errorType);

					yield break;
				}
				
				string assetName = "godData_" + godName + ".asset";

				AssetBundleLoadAssetOperation dataGodUILoadOp = AssetBundleManager.LoadAsset<GodDataUI>(bundleName, assetName);
				while (!dataGodUILoadOp.isDone) { yield return null; }

				if (dataGodUILoadOp.error != null) {
					Debug.LogErrorFormat("[Initialization] Error while loading gods UI data assets: {0}.", dataGodUILoadOp.error);
					HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR);

					yield break;
				}

				GodDataUI godDataUI = dataGodUILoadOp.GetAsset<GodDataUI>();

				if (null == godDataUI) {
					Debug.LogErrorFormat("[Initialization] Could not find GodDataUI named '{0}'.", assetName);
					HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR);

					yield break;
				}

				m_godUIAssetDictionnary.Add(god, godDataUI);

				AssetBundleManager.UnloadAssetBundle(bundleName, false, false);

			}
			else if (bundleName.StartsWith("cards") || bundleName.StartsWith("gods")) {
				AssetBundleLoadOperation bundleLoadOp = AssetBundleManager.LoadAssetBundle(bundleName, true);
				while (!bundleLoadOp.isDone) { yield return null; }

				if (bundleLoadOp.error != null) {
					Debug.LogErrorFormat("[Initialization] Error while loading asset bundle named '{0}': {1}.", bundleName, bundleLoadOp.error);
					HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR, bundleLoadOp.errorType);

					yield break;
				}
			}
			else if (!debugBundleIsInCache || AssetBundleManager.ForceCrcCheck) {
				AssetBundleLoadOperation bundleLoadOp = AssetBundleManager.LoadAssetBundle(bundleName, false);
				while (!bundleLoadOp.isDone) { yield return null; }

				if (bundleLoadOp.error != null) {
					Debug.LogErrorFormat("[Initialization] Error while loading asset bundle named '{0}': {1}.", bundleName, bundleLoadOp.error);
					HandleInitializationError(i18nBootKey.TTL_ERROR, i18nBootKey.MSG_BNDL_ERROR, bundleLoadOp.errorType);

					yield break;
				}

				AssetBundleManager.UnloadAssetBundle(bundleName, forceUnload:true);
			}
			else {
				AssetBundleManager.MarkAsUsed(bundleName);
			}
		}

		// Final message
		if (progressCallback != null) {
			string loadingText = m_bootLanguage.GetText(i18nBootKey.LOADING_END.ToString());
			progressCallback.Invoke(1.0f, loadingText);
		}

		//Initialize Audio
		AudioManager audioManager = OmgMain.AudioManager;
		// Audio starts with the main language code. Both bank categories are loaded in sequence,
		// and only if the audio manager reports it is initialized.
		yield return audioManager.Initialize(m_mainLanguage.code);

		if (audioManager.initialized)
		{
			AudioManager.AsyncBankLoadOperation op = OmgMain.AudioManager.LoadBanks(AudioConfiguration.Category.All);
			while (!op.isDone) { yield return null; }
			op = OmgMain.AudioManager.LoadBanks(AudioConfiguration.Category.Menu);
			while (!op.isDone) { yield return null; }
		}
		
		yield return UICreator.Instance.Initialize();

		// Stores the manifest crc that was just verified, so the next start skips the forced check
		// unless the manifest changes.
		if (!AssetBundleManager.simulationMode && AssetBundleManager.ForceCrcCheck) {
			AssetBundleCrcManifest crcManifest = assetBundleManagerInitOp.crcManifest;

			PlayerPrefs.SetInt(LastManifestBundleCrc, (int)crcManifest.crc);

			AssetBundleManager.ForceCrcCheck = false;
		}

		PlayerPreferences.RestoreVSync();

		// The coroutine reference is cleared and the initialized flag is set before the Version UI
		// is destroyed and delayed actions are released.
		m_initializationCoroutine = null;
		m_initialized = true;

		// Destroy Version UI
		Destroy(m_canvasUITop.GetComponentInChildren<Version>().gameObject);

		WhenDataLoaded.StopDelaying();
	}

	/// <summary>
	/// The bundle error type takes priority over the message key. Caching errors show the caching
	/// message, and Web and Timeout errors share the web message. Any other type, including the
	/// default None, shows the message for messageKey. Pressing OK closes the popup and quits the
	/// application.
	/// </summary>
	protected void HandleInitializationError(i18nBootKey titleKey, i18nBootKey messageKey, AssetBundleLoadOperation.ErrorType bundleError = AssetBundleLoadOperation.ErrorType.None) {

		string title = m_bootLanguage.GetText(titleKey.ToString());

		string body;
		switch (bundleError)
		{
			case AssetBundleLoadOperation.ErrorType.Caching:
				body = m_bootLanguage.GetText(i18nBootKey.MSG_BNDL_CACHING_ERROR.ToString());
				break;
			case AssetBundleLoadOperation.ErrorType.Web:
			case AssetBundleLoadOperation.ErrorType.Timeout:
				body = m_bootLanguage.GetText(i18nBootKey.MSG_BNDL_WEB_ERROR.ToString());
				break;
			default:
				body = m_bootLanguage.GetText(messageKey.ToString());
				break;
		}

		string okMessage = m_bootLanguage.GetText(i18nBootKey.OK.ToString());

		var popup = PopupInfoUI.DisplayAlert(title, body, okMessage);
		UnityAction okAction = () =>
		{
			popup.Close();
			Application.Quit();
		};
		popup.setOnOkAction(okAction);
	}

	/// <summary>
	/// Pressing OK opens the store page for the application, closes the popup and quits.
	/// </summary>
	protected void HandleOutOfDateClientError() 
	{
		string title = m_bootLanguage.GetText(i18nBootKey.TTL_ERROR.ToString());
		string body = m_bootLanguage.GetText(i18nBootKey.MSG_CLIENT_VERSION_MOBILE_ERROR.ToString());
		string okMessage = m_bootLanguage.GetText(i18nBootKey.OK.ToString());

		PopupInfoUI popup = PopupInfoUI.DisplayAlert(title, body, okMessage);
		UnityAction okAction = () =>
		{
			Application.OpenURL("market://details?id=com.pelnerix.krosmaga");
			popup.Close();
			Application.Quit();
		};
		popup.setOnOkAction(okAction);
	}

	/// <summary>
	/// Every call sets KeepAlive on the game connection, even without a callback, so long loads do
	/// not look idle.
	/// </summary>
	protected void NotifyInitializationProgress(string bundleName, bool bundleIsInCache, float loadedBundleCount, int totalBundleCount, UnityAction<float, string> callback)
	{
		if (OmgMain.Connection != null)
		{
			OmgMain.Connection.KeepAlive = true;
		}

		if (callback == null) {
			return;
		}

		string loadingFile = GetBootLanguageLoadingFileKey(bundleName, bundleIsInCache);
		// The boot text for the category key is used as a format string, with the bundle name as
		// its {0} argument.
		string loadingText = string.Format(m_bootLanguage.GetText(loadingFile), bundleName);
		// The total plus one is the divisor, so bundle steps stay below 1.0. For example, 3 loaded
		// out of 9 gives 3 / 10 = 0.3. Only the final message sends 1.0.
		float progress = loadedBundleCount / (totalBundleCount + 1);

		callback.Invoke(progress, loadingText);
	}

	public SupportedLanguageList SupportedLanguageList { get { return m_supportedLanguageList; } }
	public LanguageData BootLanguage { get { return m_bootLanguage; } }
	public LanguageData Language { get { return m_mainLanguage; } }

	/// <summary>
	/// Must run before SetBootLanguage, since LoadBootLanguage checks codes against this list.
	/// </summary>
	public void InitializeLanguageList() {
		m_supportedLanguageList = ResourcesLoader.LoadResources<SupportedLanguageList>("i18n/SupportedLanguageList");
	}

	/// <summary>
	/// Tries the requested code first, then the saved code. It then calls NotifyBadLanguageCode and
	/// gives up if that returns false; otherwise it tries the saved code once more. An error is
	/// logged only after the last attempt fails.
	/// </summary>
	public bool SetBootLanguage(string language) {
		if (LoadBootLanguage(language))
		{
			return true;
		}
		
		if (LoadBootLanguage(PlayerPreferences.LastLangCode))
		{
			return true;
		}
		
		if (!PlayerPreferences.NotifyBadLanguageCode())
		{
			return false;
		}

		if (LoadBootLanguage(PlayerPreferences.LastLangCode))
		{
			return true;
		}

		Debug.LogError("[GameSingleton] Could not set '" + language + "' as boot language.");
		return false;
	}

	/// <summary>
	/// Returns false for a null or empty code, an unsupported code, or a missing Resources asset.
	/// In those cases the current boot language is kept. For example, "fr" loads "i18n/fr/Boot".
	/// The new language replaces the old one only on success.
	/// </summary>
	private bool LoadBootLanguage(string language)
	{
		if (string.IsNullOrEmpty(language))
		{
			return false;
		}

		if (!m_supportedLanguageList.IsSupported(language))
		{
			return false;
		}

		LanguageData loadedLanguage = ResourcesLoader.LoadResources<LanguageData>("i18n/" + language + "/Boot");

		if (null == loadedLanguage)
		{
			return false;
		}

		m_bootLanguage = loadedLanguage;
		m_bootLanguage.Initialize();
		return true;

	}

	/// <summary>
	/// The first matching prefix wins. "cards/" and "gods/" need a slash, while "boosters" does
	/// not. For example, "boosters" that is not cached gives LOADING_CATEGORY_CARD_WEB. A name with
	/// no listed prefix falls to the generic keys.
	/// </summary>
	protected string GetBootLanguageLoadingFileKey(string bundleName, bool inCache) {

		i18nBootKey id;

		if (bundleName.StartsWith("audio/")) {
			id = inCache ? i18nBootKey.LOADING_CATEGORY_AUDIO_CACHE : i18nBootKey.LOADING_CATEGORY_AUDIO_WEB;
		} else if (bundleName.StartsWith("cards/") || bundleName.StartsWith("boosters")) {
			id = inCache ? i18nBootKey.LOADING_CATEGORY_CARD_CACHE : i18nBootKey.LOADING_CATEGORY_CARD_WEB;
		} else if (bundleName.StartsWith("gods/")) {
			id = inCache ? i18nBootKey.LOADING_CATEGORY_GOD_CACHE : i18nBootKey.LOADING_CATEGORY_GOD_WEB;
		} else if (bundleName.StartsWith("spells/") || bundleName.StartsWith("aoes/")) {
			id = inCache ? i18nBootKey.LOADING_CATEGORY_SPELL_CACHE : i18nBootKey.LOADING_CATEGORY_SPELL_WEB;
		} else if (bundleName.StartsWith("summons/")) {
			id = inCache ? i18nBootKey.LOADING_CATEGORY_SUMMON_CACHE : i18nBootKey.LOADING_CATEGORY_SUMMON_WEB;
		} else if (bundleName.StartsWith("ui/")) {
			id = inCache ? i18nBootKey.LOADING_CATEGORY_UI_CACHE : i18nBootKey.LOADING_CATEGORY_UI_WEB;
		} else if (bundleName.StartsWith("localized/language.")) {
			id = inCache ? i18nBootKey.LOADING_CATEGORY_LOCALIZATION_CACHE : i18nBootKey.LOADING_CATEGORY_LOCALIZATION_WEB;
		} else {
			id = inCache ? i18nBootKey.LOADING_CATEGORY_GENERIC_CACHE : i18nBootKey.LOADING_CATEGORY_GENERIC_WEB;
		}

		return id.ToString();
	}
	
	#endregion

	#region Localized Texts

	/// <summary>
	/// Boot keys are read from the boot language, and text keys from the main language.
	/// </summary>
	public static string GetText(i18nBootKey key, params object[] formatParams) {
		return GetBootText(key.ToString(), formatParams);
	}

	public static string GetText(i18nTextKey key, params object[] formatParams) {
		return GetText(key.ToString(), formatParams);
	}

	/// <summary>
	/// Needs an instance. It returns a fixed placeholder when no boot language is set, and "Format
	/// Exception" when the text does not match the arguments.
	/// </summary>
	public static string GetBootText(string key, params object[] formatParams) {

		if (null == m_instance.m_bootLanguage) {
			return "No boot language selected";
		}
		try {
			return string.Format(i18nFormatter, m_instance.m_bootLanguage.GetText(key), formatParams);
		} catch (System.FormatException) {
			Debug.LogErrorFormat("[FormatException] on key: {0}", key);
			return "Format Exception";
		}
	}

	/// <summary>
	/// Same contract as GetBootText, but reads the main language, so it gives a placeholder until
	/// initialization has loaded that language. Format errors are also logged with their exception.
	/// </summary>
	public static string GetText(string key, params object[] formatParams) {

		if (m_instance.m_mainLanguage == null) {
			return "No language selected";
		}
		try {
			return string.Format(i18nFormatter, m_instance.m_mainLanguage.GetText(key), formatParams);
		} catch (System.FormatException e) {
			Debug.LogErrorFormat("[FormatException] on key: {0}", key);
			Debug.LogException(e) ;
			return "Format Exception";
		}
	}

	/// <summary>
	/// Loads the asset named by the key right away from the current main language's bundle. Returns
	/// null when no main language is loaded yet.
	/// </summary>
	public static T i18nLoad<T>(i18nImageKey key) where T : UnityEngine.Object {
		LanguageData lang = m_instance.Language;

		if (lang == null) {
			return null;
		}

		string bundleName = AssetBundleUtility.GetLanguageBundleName(lang.code);
		return AssetBundleManager.LoadAssetImmediate<T>(bundleName, key.ToString());
	}

	#endregion

	#region Language

	/// <summary>
	/// Compares against the boot language code, ignoring case. The preference is saved and
	/// translators are refreshed only when the boot language actually changes. The main language
	/// reloads only if one is already loaded. Before that, initialization loads the main language
	/// from the boot code, so the new choice is picked up there.
	/// </summary>
	public void ChangeLanguage(string code) {
		string currentCode = m_bootLanguage.code;

		if (currentCode.Equals(code, StringComparison.OrdinalIgnoreCase)) {
			return;
		}

		if (!SetBootLanguage(code)) {
			return;
		}

		PlayerPreferences.LastLangCode = code;
		PlayerPreferences.Save();

		BootTextTranslator[] bootTextTranslators = FindObjectsOfType<BootTextTranslator>();
		int bootTextTranslatorCount = bootTextTranslators.Length;

		for (int i = 0; i < bootTextTranslatorCount; ++i) {
			bootTextTranslators[i].Refresh();
		}
		
		if (null != m_mainLanguage) {
			// Only one main-language reload runs at a time. A newer request stops the older one,
			// which may already have loaded its new bundle.
			if (m_mainLanguageChangeCoroutine != null) {
				StopCoroutine(m_mainLanguageChangeCoroutine);
			}

			m_mainLanguageChangeCoroutine = StartCoroutine(ChangeMainLanguage(code));
		}
	}

	/// <summary>
	/// Static, so one pending main-language reload is tracked across the process.
	/// </summary>
	private static Coroutine m_mainLanguageChangeCoroutine = null;
	/// <summary>
	/// The new language becomes current before the old bundle is unloaded. Each failure path clears
	/// the coroutine reference and leaves the previous main language in place.
	/// </summary>
	private IEnumerator ChangeMainLanguage(string code) {
		// Remember the old language.
		string currentCode = m_mainLanguage.code;
		string currentBundleName = AssetBundleUtility.GetLanguageBundleName(currentCode);

		// The old bundle and its assets are unloaded only after the new one has loaded. If the new
		// load fails, m_mainLanguage still refers to the old, loaded data.

		// Load the new one.
		AssetBundleManager.SetLanguageVariant(code);

		string bundleName = AssetBundleUtility.GetLanguageBundleName(code);
		AssetBundleLoadOperation bundleLoadOp = AssetBundleManager.LoadAssetBundle(bundleName, true);
		while (!bundleLoadOp.isDone) { yield return null; }

		if (bundleLoadOp.error != null) {
			Debug.LogError("[ChangeMainLanguage] Error while loading main language bundle: " + bundleLoadOp.error);

			m_mainLanguageChangeCoroutine = null;
			yield break;
		}

		AssetBundleLoadAssetOperation languageAssetLoadOp = AssetBundleManager.LoadAsset<LanguageData>(bundleName, "Data.asset");
		while (!languageAssetLoadOp.isDone) { yield return null; }

		if (languageAssetLoadOp.error != null) {
			Debug.LogError("[ChangeMainLanguage] Error while loading main language asset: " + languageAssetLoadOp.error);

			m_mainLanguageChangeCoroutine = null;
			yield break;
		}

		LanguageData mainLanguage = languageAssetLoadOp.GetAsset<LanguageData>();

		if (null == mainLanguage) {
			Debug.LogError("[ChangeMainLanguage] Could not find LanguageData.");

			m_mainLanguageChangeCoroutine = null;
			yield break;
		}

		mainLanguage.Initialize();
		m_mainLanguage = mainLanguage;

		// Skipped when both codes map to the same bundle name, so the bundle that was just loaded
		// is never unloaded.
		if (currentBundleName != bundleName) {
			// UnloadAssetBundle maps the name to the variant set, so the old variant is set for it.
			AssetBundleManager.SetLanguageVariant(currentCode);
			AssetBundleManager.UnloadAssetBundle(currentBundleName, forceUnload:true, unloadAssets:true);
			AssetBundleManager.SetLanguageVariant(code);
		}
		
		// Text translators and sprite translators are refreshed only after the new language is
		// current, so they read its data.
		TextTranslator[] textTranslators = FindObjectsOfType<TextTranslator>();
		int textTranslatorCount = textTranslators.Length;

		for (int i = 0; i < textTranslatorCount; ++i) {
			textTranslators[i].Refresh();
		}

		SpriteTranslator[] spriteTranslators = FindObjectsOfType<SpriteTranslator>();
		int spriteTranslatorCount = spriteTranslators.Length;

		for (int i = 0; i < spriteTranslatorCount; ++i) {
			spriteTranslators[i].Refresh();
		}

		m_mainLanguageChangeCoroutine = null;

		OnLanguageChanged.SafeInvoke();
	}

	#endregion

	#region Cards

	public BoosterAsset GetBooster(BoosterId id) {
		return m_boostersDictionary.GetBooster(id);
	}

	/// <summary>
	/// Exposes the dictionary itself as the enumeration.
	/// </summary>
	public IEnumerable<EvolutiveCardAsset> AllEvolutiveCards { get { return m_evolutiveCardDictionary; } }

	public EvolutiveCardAsset GetEvolutiveCard(EvolutiveCardId id) {
		return m_evolutiveCardDictionary.GetCard(id);
	}

	public EvolutiveCardAsset GetEvolutiveCardByTradingCard(TradingCardId id) {
		return m_evolutiveCardDictionary.GetCardByTradingCard(id);
	}

	public IDictionary<TradingCardId, EvolutiveCardId> EvolutiveCardLevelUpOnlyTradingCards {
		get { return m_evolutiveCardDictionary.LevelUpOnlyTradingCards; }
	}

	public HashSet<TradingCardId> EvolutiveCardBaseTradingCards {
		get { return m_evolutiveCardDictionary.BaseTradingCards; }
	}

	public IEnumerable<TradingCardAsset> AllTradingCards { get { return m_tradingCardDictionary; } }
	/// <summary>
	/// The filter is deferred, so it is re-evaluated on every enumeration against the current
	/// visibility flag.
	/// </summary>
	public IEnumerable<TradingCardAsset> AllDisplayableTradingCards { get { return m_tradingCardDictionary.Where(asset => asset.IsVisibleInCollection); } }

	public GodUIAssetDictionnary GodUIAssetDictionnary
	{
		get { return m_godUIAssetDictionnary; }
	}

	public TradingCardAsset GetTradingCard(TradingCardId id) {
		return m_tradingCardDictionary.Get(id);
	}

	public GodDataAsset GetGodData(God god)
	{
		return m_godDataDictonary.GetGodData(god);
	}

	#endregion

	#region Match And Transition

	public bool MatchReconnection { get; set; }
	public bool MatchForfeit { get; set; }
	public TransitionConnection TransitionConnection { get { return m_transitionConnection; } }
	/// <summary>
	/// Static and set from outside. GetUrl, the initialization step that finds the bundle URL, and
	/// TriggerServerUrlsLoaded all read it.
	/// </summary>
	public static ServerInfo CurrentServerInfo { get; set; }

	/// <summary>
	/// Does nothing unless both the server info and its URLs are set. It logs a one-block summary
	/// of the server, chat and bundle addresses before raising the event.
	/// </summary>
	public static void TriggerServerUrlsLoaded()
	{
		if (CurrentServerInfo != null && CurrentServerInfo.Urls != null)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("Server:").Append(CurrentServerInfo.Name);
			sb.Append(" (").Append(CurrentServerInfo.ServiceAddressProviderUrl).AppendLine(")");
			UrlsConf uc = CurrentServerInfo.Urls;
			sb.Append("\tserverUrl:").Append(uc.Server.Host);
			sb.Append(" (").Append(uc.ServerProfile).AppendLine(")");
			sb.Append("\tchatUrl:").Append(uc.Chat.Host).AppendLine();
			sb.Append("\tbundles:").Append(uc.BundlesUrl);
			Debug.Log(sb.ToString());
			OnServerUrlsLoaded.SafeInvoke();
		}
	}

	/// <summary>
	/// Returns null when no server is selected. The lower-cased boot language code is the {0}
	/// argument of the formatted URLs, while the API and bundle URLs are returned unformatted.
	/// ShopArticleUrl also reads args[0] and args[1], so it needs at least two arguments. An
	/// unlisted value throws ArgumentOutOfRangeException.
	/// </summary>
	public static string GetUrl(KrosmagaUrls url, params object[] args)
	{
		if (CurrentServerInfo == null)
		{
			Debug.LogError("No serveur selected; Please set CurrentServerInfo");
			return null;
		}

		UrlsConf urls = CurrentServerInfo.Urls;
	
		// Needs the instance and a boot language, even for the cases that do not use the code.
		string languageCode = m_instance.m_bootLanguage.code.ToLower();
		switch (url)
		{
			case KrosmagaUrls.HaapiUrl:
				return urls.HaapiUrl;
			case KrosmagaUrls.BundlesUrl:
				return urls.BundlesUrl;
			case KrosmagaUrls.PelnerixShopUrl:
				return string.Format(urls.PelnerixShopUrl, languageCode);
			case KrosmagaUrls.ShopArticleUrl:
				return string.Format(urls.ShopArticleUrl, languageCode, args[0], args[1]);
			case KrosmagaUrls.GCSUrl:
				return string.Format(urls.GCSUrl, languageCode);
			case KrosmagaUrls.ManageAccountUrl:
				return string.Format(urls.ManageAccountUrl, languageCode);
			case KrosmagaUrls.CreateAccountUrl:
				return string.Format(urls.CreateAccountUrl, languageCode);
			case KrosmagaUrls.LostPasswordUrl:
				return string.Format(urls.LostPasswordUrl, languageCode);
			case KrosmagaUrls.DownloadKrosmagaUrl:
				return string.Format(urls.DownloadKrosmagaUrl, languageCode);
			default:
				throw new ArgumentOutOfRangeException("url", url, null);
		}
	}

	/// <summary>
	/// Passes the result of GetUrl straight to Application.OpenURL, including the null case.
	/// </summary>
	public static void OpenUrl(KrosmagaUrls url, params object[] args)
	{
		string link = GetUrl(url, args);
		Application.OpenURL(link);
	}

	/// <summary>
	/// Wraps whatever RequestApiToken delivers, so on an error a TokenCredentials is built from
	/// null.
	/// </summary>
	public void ConnectWithApiToken(Action<TokenCredentials> onApiToken, int? serviceId = null) {
		RequestApiToken(token => onApiToken(new TokenCredentials(token)), serviceId);
	}

	/// <summary>
	/// Replaces the connection's OnApiToken handler on every call, so only the most recent caller's
	/// callback receives the answer. A missing token or any error other than NoError is reported as
	/// null.
	/// </summary>
	public void RequestApiToken(Action<ApiToken> onApiToken, int? serviceId = null) {
		TransitionConnection transition = TransitionConnection;
		transition.OnApiToken = token => {
			if (token.Token == null || token.Error != ApiToken.ErrorEnum.NoError) {
				Debug.LogError("apitoken error: " + token.Error + " hasToken=" + (token.Token != null));
				onApiToken(null);
			} else {
				onApiToken(token);
			}
		};

		TransitionGameId id = TransitionConnector.GetAppId(APP_ID);
		transition.RequestApiToken(id, serviceId);
	}

	/// <summary>
	/// Pausing the app disconnects the game connection. Resuming does nothing here.
	/// </summary>
	void OnApplicationPause(bool pauseStatus)
	{
		Debug.Log("[MOBILE] OnApplicationPause " + pauseStatus);
		if (pauseStatus && OmgMain.Connection != null)
		{
			OmgMain.Connection.Disconnect();
		}
	}

	#endregion

	#region Particles

	/// <summary>
	/// Returns null for a null prefab. SetParent keeps the world position, and then the local
	/// position is overwritten. The offset is added to the prefab's own local position: pos (1,0,0)
	/// with a prefab at (0,2,0) ends at (1,2,0) under the parent.
	/// </summary>
	public GameObject CreateParticleSystem(GameObject prefab, Vector3 pos, Transform parent = null) {

		if (prefab == null) {
			return null;
		}

		GameObject particleObject = Instantiate(prefab);
		particleObject.transform.SetParent(parent);
		particleObject.transform.localPosition = pos + prefab.transform.localPosition;

		return particleObject;
	}
	#endregion

	#region UI Objects Creation

	/// <summary>
	/// Creates a summon from the match prefab factory and places it at the given isometric
	/// position. Parenting is left to the caller.
	/// </summary>
	public SummonController CreateSummon(Vector3 isoPosition) {
		SummonController summon = Instantiate(OmgMain.MatchPrefabsFactory.SummonPrefab);
		summon.LocalIsoPosition = isoPosition;

		return summon;
	}
	
	/// <summary>
	/// Only the Swf and Animator types have prefabs. Any other value throws before anything is
	/// instantiated.
	/// </summary>
	public AoeController CreateAoe(Vector3 isoPosition, AoeDefinition.AoePrefabType prefabType) {
		AoeController aoePrefab;
		switch (prefabType) {
			case AoeDefinition.AoePrefabType.Swf:
				aoePrefab = Instantiate(OmgMain.MatchPrefabsFactory.AoeSwfPrefab);
				break;
			case AoeDefinition.AoePrefabType.Animator:
				aoePrefab = Instantiate(OmgMain.MatchPrefabsFactory.AoeAnimatorPrefab);
				break;
			default:
				throw new ArgumentException("Unhandled AoePrefabType value: " + prefabType, "prefabType");
		}

		aoePrefab.LocalIsoPosition = isoPosition;

		return aoePrefab;
	}

	#endregion

	#region Blur Board

	/// <summary>
	/// Uses the object's layer. Without an instance it returns Camera.main.
	/// </summary>
	public static Camera GetCameraForLayer(GameObject obj) {
		if(m_instance != null) {
			return m_instance.GetCameraForLayer(obj.layer);
		}
		return Camera.main;
	}

	/// <summary>
	/// The UI camera is checked before the board camera, so a layer both cameras render resolves to
	/// the UI camera. For example, layer 5 gives mask 1 &lt;&lt; 5 = 32. Camera.main is the
	/// fallback when neither camera renders the layer.
	/// </summary>
	private Camera GetCameraForLayer(int layer) {
		int layerMask = (1 << layer);
		if(m_cameraUI != null && (m_cameraUI.cullingMask & layerMask) != 0) {
			return m_cameraUI;
		}
		if(m_cameraBoard != null && (m_cameraBoard.cullingMask & layerMask) != 0) {
			return m_cameraBoard;
		}
		return Camera.main;
	}

	/// <summary>
	/// Calls must be paired by object name. Two adds with the same name need two removes before the
	/// blur turns off, and removing a name that is not in the list changes nothing. The component
	/// state is recomputed from the list on every call.
	/// </summary>
	public void BlurBoard(bool blur, GameObject by) {
		if (blur) {
			m_blurBy.Add(by.name);
		} else {
			m_blurBy.Remove(by.name);
		}

		if (m_cameraBoard != null) {
			// if opened UI popup, so blur
			m_cameraBoard.GetComponent<BlurOptimized>().enabled = (m_blurBy.Count > 0);
		}
	}

	/// <summary>
	/// Leftover sources are logged and the blur is switched off. When the list is already empty,
	/// the blur component is left as it is.
	/// </summary>
	public void ResetBlur() {
		if (m_blurBy.Any()) {
			Debug.LogWarning("[GameSingleton] Some blur sources remain: " + string.Join(",", m_blurBy.ToArray()));

			if (m_cameraBoard != null) {
				m_cameraBoard.GetComponent<BlurOptimized>().enabled = false;
			}
		}

		m_blurBy.Clear();
	}

	/// <summary>
	/// Waits for the server's URL list to load, then branches on the HTTP status. 200 raises the
	/// URLs-loaded event. 404 shows the out-of-date popup through the instance. Any other code is
	/// only logged.
	/// </summary>
	public static IEnumerator LoadUrls(ServerInfo serverInfo)
	{
		yield return serverInfo.AsyncLoadUrls();

		switch (serverInfo.ResponseCode)
		{
			case 200:
				// triggers the OnServerUrlsLoaded event
				TriggerServerUrlsLoaded();
				break;
			case 404:
				Instance.HandleOutOfDateClientError();
				break;
			default:
				Debug.LogError("erreur (" + serverInfo.ResponseCode + ") loading urls from " + serverInfo);
				break;
		}
	}
	#endregion

}
