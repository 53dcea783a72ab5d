/*
 * Holds serialized preset settings (uuid, god, difficulty) and turns them into a DeckPresetData.
 * CreateNewData parses m_uuid as a Guid, so m_uuid must hold a valid Guid string or the call
 * throws. GetFileName places the data at deckPresets/<uuid>.json.
 */
using com.pelnerix.omg.data;
using UnityEngine;

public class DeckPreset : SerializableData<DeckPresetData>
{
    [SerializeField]
    private string m_uuid;
    public string Uuid
    {
        get { return m_uuid; }
    }

    [SerializeField]
    private God m_god;
    public God God
    {
        get
        {
            return m_god;
        }
        set
        {
            m_god = value;
        }
    }

    [SerializeField]
    private int m_difficulty;
    public int Difficulty
    {
        get
        {
            return m_difficulty;
        }
        set
        {
            m_difficulty = value;
        }
    }

    public override DeckPresetData CreateNewData()
    {
        return new DeckPresetData((DeckPresetId)new System.Guid(m_uuid), name, m_god, true, false);
    }

    public override string GetFileName()
    {
        return "deckPresets/" + m_uuid + ".json";
    }
}
