/*
 * Asset describing an environment background: its view, a board tint that defaults to white, a
 * transition color and an audio bank name, all set in the inspector and read-only in code.
 */
using UnityEngine;

public class EnvironmentBackgroundDefinition : ScriptableObject
{
   public const string DEFAULT = "Amakna";
   
    [SerializeField] protected BackgroundView m_backgroundView;
    public BackgroundView BackgroundView
    {
        get { return m_backgroundView; }
    }

    [SerializeField] protected Color m_boardColorModifier = Color.white;
    public Color BoardColorModifier { get { return m_boardColorModifier; } }

    [SerializeField] protected Color m_backgroundTransitionColor;
    public Color BackgroundTransitionColor { get { return m_backgroundTransitionColor; } }

    [SerializeField] protected string m_audioBankName;
    public string AudioBankName { get { return m_audioBankName; } }
}
