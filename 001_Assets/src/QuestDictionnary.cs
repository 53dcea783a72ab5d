using System.Collections;
using System.Collections.Generic;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// Indexes the quests of a bundle by id.
/// </summary>
public class QuestDictionnary : IEnumerable<Quest>
{
	private readonly Dictionary<QuestId, Quest> m_quests = new Dictionary<QuestId, Quest>();

	/// <summary>
	/// Returns false when the bundle is not loaded, a quest has no data, or an id repeats.
	/// </summary>
	public bool InitializeQuest(string bundleName)
	{
		Quest[] quests = AssetBundleManager.LoadAllAssetsImmediate<Quest>(bundleName);
		if (quests == null)
		{
			return false;
		}

		for (int i = 0; i < quests.Length; ++i)
		{
			Quest quest = quests[i];
			quest.LoadData();
			if (quest.Data == null || m_quests.ContainsKey(quest.Id))
			{
				Debug.LogError("[Initialization] Failed to load quest '" + quest.name + "'.");
				return false;
			}
			m_quests.Add(quest.Id, quest);
		}

		return true;
	}

	/// <summary>
	/// Null, after a warning, for an unknown id.
	/// </summary>
	public Quest GetQuest(QuestId id)
	{
		Quest quest;
		if (!m_quests.TryGetValue(id, out quest))
		{
			Debug.LogWarning("[QuestDictionnary] Unknown quest " + id + ".");
			return null;
		}
		return quest;
	}

	public IEnumerator<Quest> GetEnumerator()
	{
		return m_quests.Values.GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}
}
