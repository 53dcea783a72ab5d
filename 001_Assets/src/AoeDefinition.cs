/*
 * Holds the inspector-set configuration of an area-of-effect card model, extending
 * CardModelDefinition: the AOE data type, which prefab kind and name to load, behaviour flags,
 * particle objects with their delays, and audio timeline data. Every property is a plain get/set
 * pass-through to its serialized field, with no validation or side effects, so values set in code
 * replace the serialized ones on this instance.
 */
using Pelnerix.OMG.Audio;

using UnityEngine;

public class AoeDefinition : CardModelDefinition
{
    #region Enums

    /// <summary>
    /// Picks which of the two prefab kinds PrefabName refers to; Swf is the value a newly
    /// serialized field starts with, because it is the first member.
    /// </summary>
    public enum AoePrefabType
    {
        Swf,
        Animator
    }

    #endregion


    #region FX

    [Header("Data")]
    [SerializeField]
    private com.pelnerix.omg.data.AoeType m_aoeType;
    [SerializeField]
    private AoePrefabType m_prefabType;
    [SerializeField]
    private string m_prefabName;
    [Tooltip( "Used to define if an AOE plays its attack animation when activated by an ally." )]
    [SerializeField]
    private bool m_attackWhenActivatedByAlly;
    [Tooltip( "Used to indicate if the team colored circle is shown or not" )]
    [SerializeField]
    private bool m_hasTeamIndicator;
    [Header( "FX" )]
    [Tooltip( "Used to define if a default particle system need to be instanciate in case of none reference." )]
    [SerializeField]
    private bool m_useDefaultParticle = true;
    [Space]
    [SerializeField]
    private GameObject m_spawnParticle;
    [SerializeField]
    private float m_spawnDelay = 0.3f;
    [Space]
    [SerializeField]
    private GameObject m_activatedByAllyParticle;
    [SerializeField]
    private GameObject m_activatedByOpponentParticle;
    [Space]
    [SerializeField]
    private GameObject m_deathParticle;
    [SerializeField]
    private float m_deathDelay;

    [Header( "Audio" )]
    [SerializeField]
    private AudioTimelineData m_audioTimelineData;

    #endregion


    #region Properties

    public com.pelnerix.omg.data.AoeType AoeType
    {
        get { return m_aoeType; }
        set { m_aoeType = value; }

    }

    public AoePrefabType PrefabType
    {
        get { return m_prefabType; }
        set { m_prefabType = value; }

    }

    public string PrefabName
    {
        get { return m_prefabName; }
        set { m_prefabName = value; }
    }

    public bool UseDefaultParticle
    {
        get { return m_useDefaultParticle; }
        set { m_useDefaultParticle = value; }
    }

    public bool AttackWhenActivatedByAlly
    {
        get { return m_attackWhenActivatedByAlly; }
        set { m_attackWhenActivatedByAlly = value; }
    }

    public bool HasTeamIndicator
    {
        get { return m_hasTeamIndicator; }
        set { m_hasTeamIndicator = value; }
    }

    public GameObject SpawnParticle
    {
        get { return m_spawnParticle; }
        set { m_spawnParticle = value; }
    }

    public float SpawnDelay
    {
        get { return m_spawnDelay; }
        set { m_spawnDelay = value; }
    }

    public GameObject ActivatedByAllyParticle
    {
        get { return m_activatedByAllyParticle; }
        set { m_activatedByAllyParticle = value; }
    }

    public GameObject ActivatedByOpponentParticle
    {
        get { return m_activatedByOpponentParticle; }
        set { m_activatedByOpponentParticle = value; }
    }

    public GameObject DeathParticle
    {
        get { return m_deathParticle; }
        set { m_deathParticle = value; }
    }

    public float DeathDelay
    {
        get { return m_deathDelay; }
        set { m_deathDelay = value; }
    }

    public AudioTimelineData AudioTimelineData
    {
        get { return m_audioTimelineData; }
        set { m_audioTimelineData = value; }
    }

    #endregion
}
