/*
 * Maps card events to script sequences stored in a ScriptableObject asset. A card moving between
 * two locations is matched by a linear scan of a serialized array. Other card events are looked up
 * in a serialized enum-keyed dictionary, and the path found there is then loaded. Both lookups
 * return null when nothing matches.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;

public class CardScriptDictionary : ScriptableObject
{
	[System.Serializable]
	protected class CardMovedScript
	{
		public CardLocation from;
		public CardLocation to;
		public ScriptSequence sequence;
	}

	[System.Serializable]
	protected class ScriptDictionary : SerializableEnumDictionary<CardEventScript, CardEventScriptComparer, com.pelnerix.omg.bundle.ScriptSequencePath> {};

	[UnityEngine.SerializeField]
	protected CardMovedScript[] m_cardMovedScripts;

	[UnityEngine.SerializeField]
	protected ScriptDictionary m_scripts = new ScriptDictionary();
	
	public ScriptSequence Get(CardLocation from, CardLocation to)
	{
		// The first entry with both locations equal wins, so a later entry with the same pair is
		// never reached.
		for(int i = 0, length = m_cardMovedScripts.Length; i < length; ++i)
		{
			CardMovedScript script = m_cardMovedScripts[i];
			if(script.from == from && script.to == to)
				return script.sequence;
		}

		return null;
	}
	
	public ScriptSequence Get(CardEventScript cardScript)
	{
		ScriptSequencePath scriptPath = m_scripts.Get(cardScript);
		if (scriptPath == null)
			return null;

		return scriptPath.LoadImmediate("factories/match_prefab_factories");
	}

	protected class CardEventScriptComparer : System.Collections.Generic.IEqualityComparer<CardEventScript>
	{
		public bool Equals(CardEventScript x,CardEventScript y)
		{
			return x == y;
		}
		
		/// <summary>
		/// Hashes the value as its int, so distinct enum values get distinct hashes.
		/// </summary>
		public int GetHashCode(CardEventScript obj)
		{
			return (int)obj;
		}
	}
}
