/*
 * Holds one card's serialized definition: a uuid that becomes its CardDataId and data file path,
 * its card type, its capacity lists, and a model definition that is either stored or loaded on
 * demand from an asset bundle. LoadModelDefinition is a coroutine that picks a summon, spell or
 * aoe loader from the card type. Each loader waits for the bundle and then the asset, and logs and
 * stops on an error; otherwise it stores the definition and releases the bundle. A nested
 * dictionary maps linked capacities to uint id arrays and flattens itself into parallel arrays so
 * Unity can serialize it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.pelnerix.omg.data;
using com.pelnerix.omg.bundle;
using Assets.Code.Game.Datas.Cards;

public class CardDataAsset : SerializableData<CardData>
{
	/// <summary>
	/// Unity cannot serialize a Dictionary directly, so the entries are flattened into three arrays
	/// before saving and rebuilt after loading. m_keys and m_valuesLength line up by index, and
	/// m_values holds every value array laid end to end.
	/// </summary>
	[System.Serializable]
	public class LinkedCardCapacityDictionnary : Dictionary<LinkedCardCapacity, uint[]>, ISerializationCallbackReceiver
	{
		[SerializeField, HideInInspector]
		protected LinkedCardCapacity[] m_keys;

		[SerializeField, HideInInspector]
		protected uint[] m_values;

		[SerializeField, HideInInspector]
		protected uint[] m_valuesLength;

		/// <summary>
		/// For example, {A: [3, 5], B: [7]} becomes m_keys [A, B], m_valuesLength [2, 1] and
		/// m_values [3, 5, 7]. The order follows the dictionary's own enumeration.
		/// </summary>
		public void OnBeforeSerialize()
		{
			int nbKeys = Keys.Count;
			m_keys = new LinkedCardCapacity[nbKeys];
			m_valuesLength = new uint[nbKeys];

			List<uint> valuesList = new List<uint>();

			int valueIdx = 0;
			foreach (var kvp in this)
			{
				m_keys[valueIdx] = kvp.Key;
				m_valuesLength[valueIdx] = (uint)kvp.Value.Length;

				for (int i = 0; i < kvp.Value.Length; i++)
				{
					valuesList.Add(kvp.Value[i]);
				}

				valueIdx++;
			}

			m_values = valuesList.ToArray();
		}

		public void OnAfterDeserialize()
		{
			// Clearing first keeps Add from throwing on keys that are already present when the
			// same instance is refilled.
			Clear();

			int valuesIndex = 0;
			for (int keyIdx = 0; keyIdx < m_keys.Length; keyIdx++)
			{
				uint[] values = new uint[m_valuesLength[keyIdx]];
				for (int valueIdx = 0; valueIdx < values.Length; valueIdx++)
				{
					values[valueIdx] = m_values[valuesIndex + valueIdx];
				}
				// The running offset moves past each key's slice. With lengths [2, 1], key A reads
				// m_values[0] and m_values[1], and key B reads m_values[2].
				valuesIndex += ((int)m_valuesLength[keyIdx]);

				Add(m_keys[keyIdx], values);
			}
		}

		/// <summary>
		/// Appends a value to a key's array only if the value is absent, and builds a new array
		/// each time. With [3, 5], adding 5 leaves it unchanged and adding 9 gives [3, 5, 9]. A
		/// missing key starts a one-element array.
		/// </summary>
		public void AddIdToCapacity(LinkedCardCapacity key, uint value)
		{
			uint[] data = null;

			if (TryGetValue(key, out data))
			{
				if (data.Contains(value) == false)
				{
					this[key] = data.Concat(new uint[] { value }).ToArray();
				}
			}
			else
			{
				Add(key, new uint[] { value });
			}
		}

		/// <summary>
		/// Returns true when both hold the same keys and each key's values match after sorting. So
		/// [5, 3] equals [3, 5], but [3, 3] does not equal [3].
		/// </summary>
		public bool EqualTo(LinkedCardCapacityDictionnary y)
		{
			if (Count != y.Count)
			{
				return false;
			}

			foreach (var set in y)
			{
				if (ContainsKey(set.Key) == false)
				{
					return false;
				}

				if (!set.Value.OrderBy(x => x).SequenceEqual(this[set.Key].OrderBy(x => x)))
				{
					return false;
				}
			}

			return true;
		}
	}

	/// <summary>
	/// The server will receive this value as instead of the name.
	/// Please do not change without back :)
	/// </summary>
	[SerializeField, NonEditable]
	private uint m_uuid;

	/// <summary>
	/// This field is non-editable in the inspector. It selects both the CardData subclass in
	/// CreateNewData and the loader in LoadModelDefinition.
	/// </summary>
	[SerializeField, NonEditable]
	private CardType m_type;

    [SerializeField]
    private CardModelDefinition m_modelDefinition;

    /// <summary>
    /// This is the bundle asset name for the model definition, and for summons and spells it also
    /// derives the bundle name. When it is empty, every loader ends without loading anything.
    /// </summary>
    [SerializeField, HideInInspector, NonEditable]
    private string m_modelName;

	[SerializeField]
	private List<CardCapacity> m_capacities;
	
	/// <summary>
	/// Initialised here so that a freshly constructed asset starts with an empty dictionary rather
	/// than null.
	/// </summary>
	[SerializeField, HideInInspector, NonEditable]
	private LinkedCardCapacityDictionnary m_linkedCardCapacities = new LinkedCardCapacityDictionnary();

	public CardDataId Id
	{
		get
		{
			return (CardDataId)m_uuid;
		}
	}

	public CardType Type
	{
		get
		{
			return m_type;
		}
	}

    /// <summary>
    /// The card model definition may either be a SummonDefinition, SpellDefinition or AoeDefinition depending on card type.
    /// </summary>
    public CardModelDefinition ModelDefinition
    {
        get
        {
            return m_modelDefinition;
        }
    }

    public string ModelName
    {
        get
        {
            return m_modelName;
        }
    }

    /// <summary>
    /// Same as ModelDefinition but without the need to cast.
    /// If ModelDefinition is not a SummonDefinition, this property returns null.
    /// </summary>
    public SummonDefinition SummonDefinition
    {
        get
        {
            return m_modelDefinition as SummonDefinition;
        }
    }

    /// <summary>
    /// Same as ModelDefinition but without the need to cast.
    /// If ModelDefinition is not a AoeDefinition, this property returns null.
    /// </summary>
    public AoeDefinition AoeDefinition
    {
        get
        {
            return m_modelDefinition as AoeDefinition;
        }
    }

    /// <summary>
    /// Same as ModelDefinition but without the need to cast.
    /// If ModelDefinition is not a SpellDefinition, this property returns null.
    /// </summary>
    public SpellDefinition SpellDefinition
    {
        get
        {
            return m_modelDefinition as SpellDefinition;
        }
    }

    public List<CardCapacity> Capacities
	{
		get
		{
			return m_capacities;
		}
		set
		{
			m_capacities = value;
		}
	}

	public LinkedCardCapacityDictionnary LinkedCardCapacityDico
	{
		get
		{
			return m_linkedCardCapacities;
		}
	}

	/// <summary>
	/// True when the card has capacities or linked cards to show in its capacities tooltip.
	/// </summary>
	public bool HasCapacities()
	{
		return (m_capacities != null && m_capacities.Count > 0) || (m_linkedCardCapacities != null && m_linkedCardCapacities.Count > 0);
	}

	public bool IsSpellOrSummonOrAoe
	{
		get
		{
			return m_type == CardType.Summon || m_type == CardType.Spell || m_type == CardType.Aoe;
		}
	}

    /// <summary>
    /// Return the card play script if the ModelDefinition is not null, null otherwise.
    /// </summary>
    public ScriptSequence CardPlayScript
    {
        get
        {
            return m_modelDefinition == null ? null : m_modelDefinition.CardPlayScript;
        }
    }

	public override CardData CreateNewData()
	{
		// Card types other than Spell, Summon, Aoe, Dofus and GameRules make the factory throw
		// NotSupportedException.
		return CardDataFactory.Create(Id, m_type);
	}

	public override string GetFileName()
	{
		// For a uuid of 42 this yields "cards/42.json".
		return "cards/" + m_uuid + ".json";
	}

    public IEnumerator LoadModelDefinition()
    {
        // A definition that is already present, whether serialized or loaded earlier, ends the
        // coroutine at once.
        if (m_modelDefinition != null)
        {
            yield break;
        }

        // Yielding the nested IEnumerator makes Unity run that loader to completion before this
        // coroutine resumes.
        switch (m_type) 
        {
            case CardType.Summon:
                yield return LoadSummonDefinition();
                break;
            case CardType.Spell:
                yield return LoadSpellDefinition();
                break;
            case CardType.Aoe:
                yield return LoadAoeDefinition();
                break;
            // Any other type, such as Dofus or GameRules, lands here. Only a warning is logged,
            // and the definition stays null.
            default:
                Debug.LogWarning("Tried to load Model Definition of an unhandled card type: " + m_type);
                yield break;
        }
    }

    /// <summary>
    /// Load the card definition for a summon card. Nothing is done if it is not a summon card.
    /// </summary>
    private IEnumerator LoadSummonDefinition()
    {
        if (string.IsNullOrEmpty(m_modelName))
        {
            yield break;
        }

        string definitionBundleName = AssetBundleUtility.GetSummonBundleName(m_modelName);
        // Waits frame by frame on the bundle operation. An error string stops the load with
        // m_modelDefinition still null.
        AssetBundleLoadOperation definitionBundleLoadOp = AssetBundleManager.LoadAssetBundle(definitionBundleName, true);
        while (!definitionBundleLoadOp.isDone)
        {
            yield return null;
        }

        if (!string.IsNullOrEmpty(definitionBundleLoadOp.error))
        {
            Debug.LogError("Failed to load SummonDefinition with name '" + m_modelName + "': " + definitionBundleLoadOp.error);
            yield break;
        }

        AssetBundleLoadAssetOperation definitionLoadOp = AssetBundleManager.LoadAsset<SummonDefinition>(definitionBundleName, m_modelName);
        while (!definitionLoadOp.isDone)
        {
            yield return null;
        }

        if (!string.IsNullOrEmpty(definitionLoadOp.error))
        {
            Debug.LogError("Failed to load SummonDefinition with name '" + m_modelName + "': " + definitionLoadOp.error);
            yield break;
        }

        m_modelDefinition = definitionLoadOp.GetAsset<SummonDefinition>();
        AssetBundleManager.UnloadAssetBundle(definitionBundleName, false, true);
    }

    /// <summary>
    /// Load the card definition for a spell card. Nothing is done if it is not a spell card.
    /// </summary>
    private IEnumerator LoadSpellDefinition()
    {
        if (string.IsNullOrEmpty(m_modelName))
        {
            yield break;
        }

        string definitionBundleName = AssetBundleUtility.GetSpellBundleName(m_modelName);
        AssetBundleLoadOperation definitionBundleLoadOp = AssetBundleManager.LoadAssetBundle(definitionBundleName, true);
        while (!definitionBundleLoadOp.isDone)
        {
            yield return null;
        }

        if (!string.IsNullOrEmpty(definitionBundleLoadOp.error))
        {
            Debug.LogError("Failed to load SpellDefinition with name '" + m_modelName + "': " + definitionBundleLoadOp.error);
            yield break;
        }

        AssetBundleLoadAssetOperation definitionLoadOp = AssetBundleManager.LoadAsset<SpellDefinition>(definitionBundleName, m_modelName);
        while (!definitionLoadOp.isDone)
        {
            yield return null;
        }

        if (!string.IsNullOrEmpty(definitionLoadOp.error))
        {
            Debug.LogError("Failed to load SpellDefinition with name '" + m_modelName + "': " + definitionLoadOp.error);
            yield break;
        }

        m_modelDefinition = definitionLoadOp.GetAsset<SpellDefinition>();
        AssetBundleManager.UnloadAssetBundle(definitionBundleName, false, true);
    }

    /// <summary>
    /// Load the card definition for an aoe definition. Nothing is done if it is not an aoe card.
    /// </summary>
    private IEnumerator LoadAoeDefinition()
    {
        if (string.IsNullOrEmpty(m_modelName))
        {
            yield break;
        }

        // Aoe bundles are named after the AoeType in the card's data rather than the model name,
        // so the loaded data must be an AoeCardData. Otherwise the coroutine ends silently.
        var aoeCardData = this.Data as AoeCardData;
        if (aoeCardData == null)
        {
            yield break;
        }

        string definitionBundleName = AssetBundleUtility.GetAoeBundleName(aoeCardData.AoeType);
        AssetBundleLoadOperation definitionBundleLoadOp = AssetBundleManager.LoadAssetBundle(definitionBundleName, true);
        while (!definitionBundleLoadOp.isDone)
        {
            yield return null;
        }

        if (!string.IsNullOrEmpty(definitionBundleLoadOp.error))
        {
            Debug.LogError("Failed to load AoeDefinition with name '" + m_modelName + "': " + definitionBundleLoadOp.error);
            yield break;
        }

        // Inside that bundle, the asset is still looked up by m_modelName.
        AssetBundleLoadAssetOperation definitionLoadOp = AssetBundleManager.LoadAsset<AoeDefinition>(definitionBundleName, m_modelName);
        while (!definitionLoadOp.isDone)
        {
            yield return null;
        }

        if (!string.IsNullOrEmpty(definitionLoadOp.error))
        {
            Debug.LogError("Failed to load AoeDefinition with name '" + m_modelName + "': " + definitionLoadOp.error);
            yield break;
        }

        m_modelDefinition = definitionLoadOp.GetAsset<AoeDefinition>();
        AssetBundleManager.UnloadAssetBundle(definitionBundleName, false, true);
    }

    public void UnloadModelDefinition()
    {
        // Only the reference is cleared. The next LoadModelDefinition call loads the definition
        // again.
        m_modelDefinition = null;
    }
}
