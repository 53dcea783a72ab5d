/*
 * Builds Resources-relative paths for UI menus and loads assets through Resources.Load, logging a
 * warning instead of throwing when nothing is found. The path strings are public and writable, and
 * the two combined folder paths are computed once at type initialization, so later changes to
 * UIMenusFolder do not reach them.
 */
using System;
using UnityEngine;

public static class ResourcesLoader
{
	public static T LoadUIMenu<T>(string menu, bool duplicated) where T : UnityEngine.Object
	{
		// LoadUIMenu("ShopUI", true) loads "Art/UI/Menus/Duplicated/ShopUI"; with duplicated false
		// it loads "Art/UI/Menus/ShopUI".
		string text = ResourcesLoader.UIMenusFolder + ((!duplicated) ? string.Empty : "Duplicated/") + menu;
		return ResourcesLoader.LoadResources<T>(text);
	}

	public static T LoadResources<T>(string path) where T : UnityEngine.Object
	{
		T result = Resources.Load<T>(path);
		// Unity's overloaded == on Object makes this true for a missing asset; the null result is
		// still returned, so callers must check it.
		if (result == null)
		{
			Debug.LogWarning("[ResourcesLoader] cannot find resource at : " + path);
		}
		return result;
	}

	public static string AssetsResourcesFolder = "Assets/Resources/";

	public static string UIMenusFolder = "Art/UI/Menus/";

	public static string UIRankFolder = "Art/UI/RankIcons/";

	public static string UIAvatarFolder = "Art/UI/Avatar/";

	public static string i18nFolder = "i18n/";

	public static string PrefabUIMenusFolder = "Assets/Prefabs/UI/Menus/";

	public static string AssetsUIMenusFolder = "Assets/Resources/" + ResourcesLoader.UIMenusFolder;

	/// <summary>
	/// Static initializers run in declaration order, so AssetsUIMenusFolder is already set here and
	/// this becomes "Assets/Resources/Art/UI/Menus/Duplicated/".
	/// </summary>
	public static string DuplicatedAssetsUIMenusFolder = ResourcesLoader.AssetsUIMenusFolder + "Duplicated/";

	public enum UIMenu
	{
		UniverseBackgroundUI,
		TutoIntroUI,
		TutoMenuUI,
		TutoUI,
		TutoDialogUI,
		GameMenuUI,
		OptionUI,
		PopupInfoUI,
		TutoTooltipUI,
		CurrencyCountUI,
		QuestManagerUI,
		SelectLoginUI,
		LoginUI,
		BetaPopupUI,
		NicknameUI,
		IntroUI,
		MainMenuUI,
		MatchmakingUI,
		CustoUI,
		WaitOpponentVersusUI,
		CollectionMenuUI,
		CardCollectionUI,
		OfferingUI,
		DofusDestroyUI,
		DofusDestroyFakeUI,
		VictoryUI,
		DefeatUI,
		RewardUI,
		EndGameQuests,
		ShopUI,
		ShopOpenBoostersUI,
		ShopBoosterPurchaseUI,
		ChatUI,
		TournamentUI,
		ChallengeUI,
		LadderUI,
		MulliganUI,
		FrontGameUI,
		GraveyardUI,
		HistoryUI,
		EndFightLoadingUI,
		FastChatUI,
		NotificationUI,
		MatchDrawUI
	}
}
