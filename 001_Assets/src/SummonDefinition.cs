using UnityEngine;

/// <summary>
/// A summon's look on the board: the side it fights for, its audio bank and its spawn and death
/// effects.
/// </summary>
public class SummonDefinition : CardModelDefinition
{
	[SerializeField]
	public FightSide side = FightSide.AlliedOrOpponent;

	[Header("Audio")]
	[SerializeField]
	private string m_audioBankName;

	[Header("FX")]
	[SerializeField]
	private bool m_useDefaultParticle = true;
	[SerializeField]
	private GameObject m_spawnParticle;
	[SerializeField]
	private float m_spawnDelay = 0.3f;
	[SerializeField]
	private GameObject m_deathParticle;
	[SerializeField]
	private float m_deathDelay;

	public string AudioBankName
	{
		get { return m_audioBankName; }
	}

	public bool UseDefaultParticle
	{
		get { return m_useDefaultParticle; }
	}

	public GameObject SpawnParticle
	{
		get { return m_spawnParticle; }
	}

	public float SpawnDelay
	{
		get { return m_spawnDelay; }
	}

	public GameObject DeathParticle
	{
		get { return m_deathParticle; }
	}

	public float DeathDelay
	{
		get { return m_deathDelay; }
	}
}
