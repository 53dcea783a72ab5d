/*
 * Stores one god's UI colours and seven asset paths. Each Load* method only wraps a path in the
 * shared Load<T> iterator, so nothing loads until the caller steps the returned coroutine, for
 * example with StartCoroutine. Every path resolves inside the single bundle named by BundleName,
 * and the loaded asset comes back only through the callback, never as a yielded value.
 */
using System;
using System.Collections;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// UI data of one god: its colours, and the pictures and prefabs kept in the god's own UI bundle
/// ("ui/gods/&lt;god&gt;"). Each Load* coroutine loads that bundle, then passes the asset (null when
/// missing) to the callback; the bundle stays loaded.
/// </summary>
public class GodDataUI : ScriptableObject
{
	[SerializeField] private God m_god;

	[SerializeField] private Color m_deckColor = Color.white;
	[SerializeField] private Color m_selectionColor = Color.white;
	[SerializeField] private Color m_selectionSecondaryColor = Color.white;
	[SerializeField] private Color m_armySpellFXColor1 = Color.white;
	[SerializeField] private Color m_armySpellFXColor2 = Color.white;

	[SerializeField] private SpritePath m_victoryGod;
	[SerializeField] private SpritePath m_defeatGod;
	[SerializeField] private SpritePath m_godPreview;
	[SerializeField] private SpritePath m_cardMini;
	[SerializeField] private SpritePath m_deckSelectionBorder;
	[SerializeField] private PrefabPath m_previewGod;
	[SerializeField] private PrefabPath m_deckSelectionPreviewGod;

	public God God { get { return m_god; } }

	public Color DeckColor { get { return m_deckColor; } }
	public Color SelectionColor { get { return m_selectionColor; } }
	public Color SelectionSecondaryColor { get { return m_selectionSecondaryColor; } }
	public Color ArmySpellFXColor1 { get { return m_armySpellFXColor1; } }
	public Color ArmySpellFXColor2 { get { return m_armySpellFXColor2; } }

	/// <summary>
	/// Built from the enum name, lowercased with the invariant culture: a value named Foo gives
	/// ui/gods/foo, so renaming an enum value changes the bundle looked up.
	/// </summary>
	public string BundleName
	{
		get { return "ui/gods/" + m_god.ToString().ToLowerInvariant(); }
	}

	public IEnumerator LoadVictoryGod(Action<Sprite> onLoaded) { return Load(m_victoryGod, onLoaded); }
	public IEnumerator LoadDefeatGod(Action<Sprite> onLoaded) { return Load(m_defeatGod, onLoaded); }
	public IEnumerator LoadGodPreview(Action<Sprite> onLoaded) { return Load(m_godPreview, onLoaded); }
	public IEnumerator LoadCardMini(Action<Sprite> onLoaded) { return Load(m_cardMini, onLoaded); }
	public IEnumerator LoadDeckSelectionBorder(Action<Sprite> onLoaded) { return Load(m_deckSelectionBorder, onLoaded); }
	public IEnumerator LoadPreviewGod(Action<GameObject> onLoaded) { return Load(m_previewGod, onLoaded); }
	public IEnumerator LoadDeckSelectionPreviewGod(Action<GameObject> onLoaded) { return Load(m_deckSelectionPreviewGod, onLoaded); }

	/// <summary>
	/// A null path skips both loads and calls onLoaded(null) on the first step, without yielding.
	/// </summary>
	private IEnumerator Load<T>(AssetPath path, Action<T> onLoaded) where T : UnityEngine.Object
	{
		T asset = null;
		if (path != null)
		{
			string bundleName = BundleName;
			AssetBundleLoadOperation bundleLoadOp = AssetBundleManager.LoadAssetBundle(bundleName, true);
			// Yields null to poll once per frame until the bundle operation finishes.
			while (!bundleLoadOp.isDone)
			{
				yield return null;
			}

			// On a bundle error the asset stays null, and only the log tells why.
			if (bundleLoadOp.error != null)
			{
				Debug.LogErrorFormat("[GodDataUI] Failed to load bundle '{0}': {1}", bundleName, bundleLoadOp.error);
			}
			else
			{
				AssetBundleLoadAssetOperation assetLoadOp = AssetBundleManager.LoadAsset<T>(bundleName, path.Path);
				while (!assetLoadOp.isDone)
				{
					yield return null;
				}
				asset = assetLoadOp.GetAsset<T>();
			}
		}

		// Every path reaches this call, so a run to the end calls onLoaded exactly once; a null
		// onLoaded throws here, after any loading.
		onLoaded(asset);
	}
}
