/*
 * Preset-deck slot that adds a god picture, loaded from the shared asset dictionary, to the base
 * slot behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeckPrecoSlot : AbstractDeckSlot, IAssetBundleLoaderUI
{
	[SerializeField]
	private Image m_godPicto;

	private Coroutine m_setInfoCoroutine;

	public bool IsLoadingAssets()
	{
		return m_setInfoCoroutine != null;
	}

	private void OnDestroy()
	{
		if (m_setInfoCoroutine != null)
		{
			GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
		}
	}

	public override void setInfo(Deck deck)
	{
		base.setInfo(deck);
		// Stops any earlier load first, so a previous deck's picture cannot arrive late.
		if (m_setInfoCoroutine != null)
		{
			GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
		}
		if (deck == null)
		{
			Debug.LogError("[DeckPrecoSlot] deck cannot be null");
		}
		else
		{
			m_setInfoCoroutine = GameSingleton.Instance.StartCoroutine(GameSingleton.Instance.GodUIAssetDictionnary.Load(deck.God, GodCommonUIAssetType.DeckSelection, delegate(Sprite sprite)
			{
				m_godPicto.sprite = sprite;
				// Cleared when the sprite is set, so IsLoadingAssets turns false.
				m_setInfoCoroutine = null;
			}));
		}
	}
}
