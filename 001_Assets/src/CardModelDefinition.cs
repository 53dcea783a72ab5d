using UnityEngine;

/// <summary>
/// Base asset for per-card model data; derived definitions add type-specific fields.
/// </summary>
public class CardModelDefinition : ScriptableObject
{
    [SerializeField]
    private ScriptSequence m_cardPlayScript;

    /// <summary>
    /// This script will be executed when the card is played from the hand.
    /// </summary>
    public ScriptSequence CardPlayScript
    {
        get
        {
            return m_cardPlayScript;
        }
    }
}
