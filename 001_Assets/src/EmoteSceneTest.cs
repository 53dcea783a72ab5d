/*
 * Test harness for emotes. Start waits for the audio manager to initialise and loads the God sound
 * banks. Each Click instantiates the chosen prefab when the index has changed, then plays the
 * Emote state name on it unless it is already playing.
 */
using System.Collections;
using Pelnerix.OMG.Audio;
using UnityEngine;
using UnityEngine.UI;

public class EmoteSceneTest : MonoBehaviour
{
	public GameObject[] PrefabEmotes;
	public int IndexPrefab;
	public string Emote = "EMOTE_1";

	private int m_emoteIndex = -1;
	private Emote m_emote;

	IEnumerator Start()
	{
		// hack to play emote
		var audioManager = OmgMain.AudioManager;
		while(null == audioManager || !audioManager.initialized)
		{
			yield return null;
		}
		AudioManager.AsyncBankLoadOperation loadGodBankOp = audioManager.LoadBanks(Pelnerix.OMG.Audio.AudioConfiguration.Category.God);
		yield return loadGodBankOp;
	}


	public void Click()
	{
		if (IndexPrefab != m_emoteIndex)
		{
			if (null != m_emote)
			{
				Destroy(m_emote.gameObject);
			}

			// The old instance is destroyed before this check, so an invalid index returns with no
			// new emote and leaves m_emoteIndex unchanged for the next click.
			if (IndexPrefab < 0 || IndexPrefab >= PrefabEmotes.Length)
			{
				Debug.LogError("Invalid IndexPrefab.");
				return;
			}
			var prefab = PrefabEmotes[IndexPrefab];

			if (null != prefab)
			{
				var go = Instantiate(prefab, transform);
				go.SetActive(false);
				m_emote = go.GetComponent<Emote>();
				m_emoteIndex = IndexPrefab;
			}
		}

		if (null != m_emote && !m_emote.isPlaying)
		{
			StartCoroutine(m_emote.PlayEmoteAnimation(Emote));
		}
	}
}
