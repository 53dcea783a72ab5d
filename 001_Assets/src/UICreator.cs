/*
 * Provides a lazily created singleton that loads UI menu prefabs from asset bundles or
 * ResourcesLoader and instantiates them under one of GameSingleton's canvases or cameras, chosen
 * by CanvasLevel. It records one instance per UIMenu in m_uiInstances, which GetUI, the typed
 * properties and UnloadUI all read. Initialize must be run as a coroutine to create the persistent
 * top menus in order and to cache the popup prefab used by CreatePopupInfo. For listed menus,
 * prefab names get a "_Mobile" suffix when the mobile UI preference is on. BlockScreen shows a
 * transparent full-screen click blocker while any owner still asks for it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Pelnerix.OMG.Audio;
using Pelnerix.OMG.UI.Chat;
using Assets.Art.UI.NewUI.Code.Chat.Notifications;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.UI.Defy;
using com.pelnerix.omg.bundle;
using UnityEngine;
using UnityEngine.UI;

public class UICreator
{
	/// <summary>
	/// Standard, Top and Overlay pick the parent canvas. OwnCanvas and Board leave the instance
	/// unparented and set the worldCamera of its root Canvas.
	/// </summary>
	public enum CanvasLevel
	{
		Standard,
		Top,
		Overlay,
		OwnCanvas,
		Board
	}
	
	private static UICreator m_instance;
	/// <summary>
	/// CreateUIAsync skips menus already present, while CreateUI and CreatePopupInfo overwrite the
	/// entry.
	/// </summary>
	private readonly Dictionary<ResourcesLoader.UIMenu, MonoBehaviourUI> m_uiInstances;
	private PopupInfoUI m_popupPrefab;

	/// <summary>
	/// Menus that have a "_Mobile" prefab variant; read only by GetPrefabName.
	/// </summary>
	private readonly HashSet<ResourcesLoader.UIMenu> m_mobileMenus;

	private RectTransform m_screenBocker;
	/// <summary>
	/// Owners of the blocker; duplicates are kept, so an owner added twice and removed once still
	/// keeps it shown.
	/// </summary>
	private readonly List<GameObject> m_screenBlocker = new List<GameObject>(1);

	private UICreator()
	{
		m_instance = this;
		m_uiInstances = new Dictionary<ResourcesLoader.UIMenu, MonoBehaviourUI>();

		m_mobileMenus = new HashSet<ResourcesLoader.UIMenu>();
		m_mobileMenus.Add(ResourcesLoader.UIMenu.LoginUI);
		m_mobileMenus.Add(ResourcesLoader.UIMenu.SelectLoginUI);
		m_mobileMenus.Add(ResourcesLoader.UIMenu.NicknameUI);
		m_mobileMenus.Add(ResourcesLoader.UIMenu.BetaPopupUI);
		m_mobileMenus.Add(ResourcesLoader.UIMenu.FastChatUI);
		m_mobileMenus.Add(ResourcesLoader.UIMenu.GameMenuUI);
		m_mobileMenus.Add(ResourcesLoader.UIMenu.TutoDialogUI);
	}

	public static UICreator Instance
	{
		get
		{
			if(ReferenceEquals(null, m_instance))
			{
				m_instance = new UICreator();
			} 
			return m_instance;
		}
	}

	/// <summary>
	/// Menus already present are skipped, but GameMenuUI is unloaded first so that a second run
	/// rebuilds it. ChatUI is created only when OmgMain.Chat exists. The chat-notification link
	/// comes last because it needs both of those menus.
	/// </summary>
	public IEnumerator Initialize()
	{
		yield return CreateUIAsync<CurrencyCountUI>(ResourcesLoader.UIMenu.CurrencyCountUI, CanvasLevel.Top, unloadBundle: true);
		//create the other level.
		yield return CreateUIAsync<QuestManagerUI>(ResourcesLoader.UIMenu.QuestManagerUI, CanvasLevel.Top, unloadBundle: true);
		yield return CreateUIAsync<NotificationUI>(ResourcesLoader.UIMenu.NotificationUI, CanvasLevel.Top, unloadBundle: true);
		if(OmgMain.Chat != null)
		{
			yield return CreateUIAsync<ChatUI>(ResourcesLoader.UIMenu.ChatUI, CanvasLevel.Top, unloadBundle: true);
		}
		
		yield return CreateUIAsync<DirectChallengeUI>(ResourcesLoader.UIMenu.ChallengeUI, CanvasLevel.Top, unloadBundle: true);

		//important if the language change the UI will stay
		UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.GameMenuUI);

		//At the end
		yield return CreateUIAsync<GameMenuUI>(ResourcesLoader.UIMenu.GameMenuUI, CanvasLevel.Top, unloadBundle: true);
		GameMenu.setState(GameMenuUI.State.Login);

		//Prepare the popup prefab
		yield return ReplacePopupPrefab();

		LinkChatNotification();
	}

	/// <summary>
	/// Does nothing if either menu is missing.
	/// </summary>
	private void LinkChatNotification()
	{
		ChatUI chatUI = GetUI<ChatUI>(ResourcesLoader.UIMenu.ChatUI);
		NotificationUI NotificationUI = GetUI<NotificationUI>(ResourcesLoader.UIMenu.NotificationUI);
		if(chatUI != null && NotificationUI != null)
		{
			chatUI.SetNotificationWindow(NotificationUI);
		}
	}

	/// <summary>
	/// Created from Resources on the Standard canvas on first access and moved to the first
	/// sibling, so it is drawn behind the other children of that canvas.
	/// </summary>
	public UniverseBackgroundUI UniverseBackground 
	{
		get {
			if(GetUI<UniverseBackgroundUI>(ResourcesLoader.UIMenu.UniverseBackgroundUI) == null)
			{
				UniverseBackgroundUI ui =  CreateUI<UniverseBackgroundUI>(ResourcesLoader.UIMenu.UniverseBackgroundUI, false, CanvasLevel.Standard);
				ui.transform.SetAsFirstSibling();
			}
			return GetUI<UniverseBackgroundUI>(ResourcesLoader.UIMenu.UniverseBackgroundUI);
		}
	}
    
	public GameMenuUI GameMenu 
	{
		get { return GetUI<GameMenuUI>(ResourcesLoader.UIMenu.GameMenuUI); }
	}	

	public CurrencyCountUI CurrencyCount
	{
		get { return GetUI<CurrencyCountUI>(ResourcesLoader.UIMenu.CurrencyCountUI); }
	}

	public ChatUI ChatUI
	{
		get { return GetUI<ChatUI>(ResourcesLoader.UIMenu.ChatUI); }
	}

	public NotificationUI NotificationUI
	{
		get { return GetUI<NotificationUI>(ResourcesLoader.UIMenu.NotificationUI); }
	}

	public DirectChallengeUI ChallengeUI
	{
		get { return GetUI<DirectChallengeUI>(ResourcesLoader.UIMenu.ChallengeUI); }
	}

	/// <summary>
	/// Loads the bundle, then the prefab, instantiates it at the chosen canvas level and registers
	/// it. gameObjectActive null keeps the prefab's active state. If the prefab is missing, it logs
	/// and registers nothing; if the prefab lacks T, a null entry is stored.
	/// </summary>
	public IEnumerator CreateUIAsync<T>(ResourcesLoader.UIMenu menu, CanvasLevel canvasLevel = CanvasLevel.Standard, bool? gameObjectActive = null, bool unloadBundle = false)
		where T : MonoBehaviourUI
	{
		//if the UI is already loaded don't load again.
		MonoBehaviourUI ui = m_uiInstances.GetIfExists(menu);
		
		if(ui != null)
		{
			yield break;
		}

		// The bundle name comes from the plain menu name while the prefab name may carry
		// "_Mobile", so both variants are looked up in the same bundle.
		string bundleName = AssetBundleUtility.GetUIMenuPrefabBundleName(menu.ToString());
		string prefabName = GetPrefabName(menu);

		//load bundle.
		AssetBundleLoadOperation bundleLoadOp = AssetBundleManager.LoadAssetBundle(bundleName, true);
		while(!bundleLoadOp.isDone)
		{
			yield return null;
		}

		AssetBundleLoadAssetOperation prefabLoadOp = AssetBundleManager.LoadAsset<GameObject>(bundleName, prefabName + ".prefab");
		while(!prefabLoadOp.isDone)
		{
			yield return null;
		}

		GameObject prefab = prefabLoadOp.GetAsset<GameObject>();
		if(prefab == null)
		{
			Debug.LogError("no prefab " + prefabName + " in bundle " + bundleName);
			yield break;
		}

		T prefabGameObject = prefab.GetComponent<T>();

		//create the object.
		T instance = InstantiateUI(canvasLevel, prefabGameObject);
		
		if(gameObjectActive != null)
		{
			instance.gameObject.SetActive((bool)gameObjectActive);
		}

		m_uiInstances[menu] = instance;

		if(unloadBundle)
		{
			AssetBundleManager.UnloadAssetBundle(bundleName, false, false);
		}
	}

	/// <summary>
	/// Loads synchronously through ResourcesLoader, passing duplicated through, and overwrites any
	/// entry for the menu.
	/// </summary>
	public T CreateUI<T>(ResourcesLoader.UIMenu menu, bool duplicated, CanvasLevel canvasLevel = CanvasLevel.Standard)
		where T : MonoBehaviourUI
	{
		string prefabName = GetPrefabName(menu);

		T prefab;
		prefab = ResourcesLoader.LoadUIMenu<T>(prefabName, duplicated);
		T instance = InstantiateUI<T>(canvasLevel, prefab);

		m_uiInstances[menu] = instance;
		
		return instance;
	}

	/// <summary>
	/// Returns null for a null prefab. OwnCanvas and Board expect a Canvas on the prefab root.
	/// </summary>
	private T InstantiateUI<T>(CanvasLevel canvasLevel, T prefab)
		where T : MonoBehaviourUI
	{
		if(null == prefab)
			return null;
		
		T instance = UnityEngine.Object.Instantiate<T>(prefab);
		switch(canvasLevel)
		{
			case CanvasLevel.Standard:
				instance.transform.SetParent(GameSingleton.Instance.CanvasUI.transform, false);
				break;
			case CanvasLevel.Top:
				instance.transform.SetParent(GameSingleton.Instance.CanvasUITop.transform, false);
				break;
			case CanvasLevel.Overlay:
				instance.transform.SetParent(GameSingleton.Instance.CanvasUIOverlay.transform, false);
				break;
			case CanvasLevel.OwnCanvas:
				instance.GetComponent<Canvas>().worldCamera = GameSingleton.Instance.CameraUI;
				break;
			case CanvasLevel.Board:
				instance.GetComponent<Canvas>().worldCamera = GameSingleton.Instance.CameraBoard;
				break;
			default:
				break;
		}
		return instance;
	}

	/// <summary>
	/// Tries a direct cast, then GetComponent on the same GameObject; returns null when the menu is
	/// missing or its entry is null.
	/// </summary>
	public T GetUI<T>(ResourcesLoader.UIMenu menu)
		where T : MonoBehaviourUI
	{
		MonoBehaviourUI ui = m_uiInstances.GetIfExists(menu);

		if(ui != null)
		{
			T componentValue = ui as T;
			if(componentValue == null)
			{
				componentValue = ui.GetComponent<T>();
			}
			return componentValue;
		}
		return null;
	}

	/// <summary>
	/// Destroys and unregisters the menu, then unloads its bundle if that bundle is still loaded.
	/// </summary>
	public void UnloadUI(ResourcesLoader.UIMenu menu)
	{
		MonoBehaviourUI ui = m_uiInstances.GetIfExists(menu);

		if(ui != null)
		{
			UnityEngine.Object.Destroy(ui.gameObject);
		}

		m_uiInstances.Remove(menu);

		string bundleName = AssetBundleUtility.GetUIMenuPrefabBundleName(menu.ToString());
		//call unload to be sure mark obsolete all matterials etc.
		if(AssetBundleManager.GetAssetBundle(bundleName) != null)
		{
			AssetBundleManager.UnloadAssetBundle(bundleName, true, true);
		}
	}

	/// <summary>
	/// Returns right after the first match because UnloadUI removes from the dictionary being
	/// enumerated.
	/// </summary>
	public void UnloadUI(MonoBehaviour instance)
	{
		foreach(KeyValuePair<ResourcesLoader.UIMenu, MonoBehaviourUI> pair in m_uiInstances)
		{
			if(ReferenceEquals(pair.Value, instance))
			{
				UnloadUI(pair.Key);
				return;
			}
		}
	}

	/// <summary>
	/// Loads the popup bundle and keeps only the PopupInfoUI component of the prefab for
	/// CreatePopupInfo.
	/// </summary>
	public IEnumerator ReplacePopupPrefab()
	{
		string prefabName = ResourcesLoader.UIMenu.PopupInfoUI.ToString();
		string bundleName = AssetBundleUtility.GetUIMenuPrefabBundleName(prefabName);

		//load bundle.
		AssetBundleLoadOperation bundleLoadOp = AssetBundleManager.LoadAssetBundle(bundleName, true);
		while(!bundleLoadOp.isDone)
		{
			yield return null;
		}
		AssetBundleLoadAssetOperation prefabLoadOp = AssetBundleManager.LoadAsset<GameObject>(bundleName, prefabName + ".prefab");
		while(!prefabLoadOp.isDone)
		{
			yield return null;
		}
		GameObject prefab = prefabLoadOp.GetAsset<GameObject>();
		if(prefab == null)
		{
			Debug.LogError("no prefab " + prefabName + " in bundle " + bundleName);
			yield break;
		}

		m_popupPrefab = prefab.GetComponent<PopupInfoUI>();

		AssetBundleManager.UnloadAssetBundle(bundleName, false, true);// keep internal reference
	}

	/// <summary>
	/// Closes any tracked popup. Its DestroyPopup handler is swapped for one that destroys that
	/// exact object, because DestroyPopup destroys whatever the slot holds, which is about to be
	/// the new popup. Falls back to ResourcesLoader when no prefab is cached.
	/// </summary>
	public PopupInfoUI CreatePopupInfo()
	{
		PopupInfoUI last = GetUI<PopupInfoUI>(ResourcesLoader.UIMenu.PopupInfoUI);
		if(last != null)
		{
			last.OnCloseComplete -= DestroyPopup;
			last.OnCloseComplete += delegate() { UnityEngine.Object.Destroy(last.gameObject); };
			last.Close();
		}

		if(m_popupPrefab == null)
		{
			string prefabName = GetPrefabName(ResourcesLoader.UIMenu.PopupInfoUI);
			m_popupPrefab = ResourcesLoader.LoadUIMenu<PopupInfoUI>(prefabName, true);
		}

		PopupInfoUI instance = InstantiateUI(CanvasLevel.Top, m_popupPrefab);
		m_uiInstances[ResourcesLoader.UIMenu.PopupInfoUI] = instance;
		instance.OnCloseComplete += DestroyPopup;
		return instance;
	}

	/// <summary>
	/// Leaves the key with a null value, so GetUI then returns null for the popup.
	/// </summary>
	private void DestroyPopup()
	{
		UnityEngine.Object.Destroy(m_uiInstances[ResourcesLoader.UIMenu.PopupInfoUI].gameObject);
		m_uiInstances[ResourcesLoader.UIMenu.PopupInfoUI] = null;
	}

	/// <summary>
	/// One line per entry, with "null" for cleared entries.
	/// </summary>
	public string LogDictionnary()
	{
		string result = "[UICreator] Dictionnary " + "\n";
		foreach(KeyValuePair<ResourcesLoader.UIMenu, MonoBehaviourUI> pair in m_uiInstances)
		{
			result += pair.Key + " : " + (pair.Value != null ? pair.Value.name : "null");
			result += "\n";
		}
		return result;
	}

	/// <summary>
	/// this should be something that the chat lib should do not the game
	/// </summary>
	public void SetChatActive(bool activated = true)
	{
		// Unity's bool conversion is false both for a missing menu and for a destroyed one.
		if (ChatUI)
		{
			ChatUI chatUI = ChatUI;
			chatUI.setActive(activated);
		}
	}

	/// <summary>
	/// The caller waits on the returned operation; UnloadUIBundle undoes it.
	/// </summary>
	public AssetBundleLoadOperation LoadUIBundle(ResourcesLoader.UIMenu menu)
	{
		string bundleName = AssetBundleUtility.GetUIMenuPrefabBundleName(menu.ToString());
		return AssetBundleManager.LoadAssetBundle(bundleName, true);
	}

	public void UnloadUIBundle(ResourcesLoader.UIMenu menu)
	{
		string bundleName = AssetBundleUtility.GetUIMenuPrefabBundleName(menu.ToString());
		//call unload to be sure mark obsolete all matterials etc.
		if(AssetBundleManager.GetAssetBundle(bundleName) != null)
		{
			AssetBundleManager.UnloadAssetBundle(bundleName, true, true);
		}
	}

	/// <summary>
	/// Uses the plain menu name, without the "_Mobile" variant, and neither parents nor registers
	/// the instance. Returns null when the prefab or its T component is missing.
	/// </summary>
	public T CreateUIImmediate<T>(ResourcesLoader.UIMenu menu, bool unloadBundle = false)
		where T : MonoBehaviourUI
	{
		string prefab = menu.ToString();
		string bundleName = AssetBundleUtility.GetUIMenuPrefabBundleName(prefab);

		GameObject prefabObject = AssetBundleManager.LoadAssetImmediate<GameObject>(bundleName, prefab + ".prefab");

		T resultInstance = null;

		if(prefabObject != null)
		{
			T prefabComponent = prefabObject.GetComponent<T>();

			if(prefabComponent != null)
			{
				resultInstance = UnityEngine.Object.Instantiate<T>(prefabComponent);
			}
		}

		if(unloadBundle)
		{
			AssetBundleManager.UnloadAssetBundle(bundleName, false, false);
		}
		
		return resultInstance;
	}

	/// <summary>
	/// E.g. LoginUI with mobile UI on gives "LoginUI_Mobile"; menus that are not listed keep their
	/// plain name.
	/// </summary>
	private string GetPrefabName(ResourcesLoader.UIMenu menu)
	{
		if(PlayerPreferences.UseMobileUI && m_mobileMenus.Contains(menu))
		{
			return string.Format("{0}_Mobile", menu);
		}
		return menu.ToString();
	}

	/// <summary>
	/// Adds or removes one owner, builds the blocker on first use and shows it while any owner
	/// remains.
	/// </summary>
	public void BlockScreen(bool value, GameObject by)
	{
		if(value)
		{
			m_screenBlocker.Add(by);
		}
		else
		{
			m_screenBlocker.Remove(by);
		}

		if(m_screenBocker == null)
		{
			createScreenBlocker();
		}
		m_screenBocker.gameObject.SetActive(m_screenBlocker.Count > 0);
	}

	/// <summary>
	/// Stretches across the overlay canvas. Its own Canvas with sorting order 30000 sorts above
	/// lower orders, and the clear Image is hit by the GraphicRaycaster, so clicks stop here. It
	/// starts inactive.
	/// </summary>
	private void createScreenBlocker()
	{
		if (m_screenBocker != null)
		{
			return;
		}
		m_screenBocker = new GameObject("ScreenBlocker").AddComponent<RectTransform>();
		m_screenBocker.SetParent(GameSingleton.Instance.CanvasUIOverlay.transform, false);
		m_screenBocker.anchorMin = new Vector2(0, 0);
		m_screenBocker.anchorMax = new Vector2(1, 1);
		m_screenBocker.sizeDelta = new Vector2(0, 0);
        
		Canvas canvas = m_screenBocker.gameObject.AddComponent<Canvas>();
		canvas.overrideSorting = true;
		canvas.sortingOrder = 30000;
       
		m_screenBocker.gameObject.AddComponent<GraphicRaycaster>();
		Image image = m_screenBocker.gameObject.AddComponent<Image>();
		image.color = Color.clear;

		m_screenBocker.gameObject.SetActive(false);
	}
}
