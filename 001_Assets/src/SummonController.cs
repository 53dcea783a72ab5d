/*
 * A summon on the board keeps the card it came from, its stats, the capacity visuals hung on it
 * and the GAF clip that draws it. Initialize takes the stats from the server's synchronized state
 * when there is one, and from the card data otherwise. It then loads the summon's definition in a
 * coroutine, and IsInitialized or InitializationHasFailed report the outcome. Capacity marks, the
 * summoning sickness mark and the clip's tint all go through Attach or the ColorModifier setter.
 * Animation names get a side suffix before they reach the clip.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Code.Core.Graphics;
using com.pelnerix.omg.data;
using GAF.Core;
using static Pelnerix.OMG.Games.Common;
using UnityEngine;

/// <summary>
/// A summon on the board: the card it comes from, its stats, the capacities shown on it and its
/// animated look (a GAF clip whose symbols carry the side suffix, "5" for the local player and "1"
/// for the opponent).
/// </summary>
public class SummonController : BoardObject, AnimatedObject, WithCardInstance, WithLife, WithArmor, WithAttack, WithColorModifier, WithFxHandler
{
	/// <summary>
	/// The capacity visuals attached to a summon, each an instance of a prefab under it.
	/// </summary>
	public class SummonCapacities
	{
		/// <summary>
		/// Its Attach is used to instantiate every capacity prefab under the summon's transform.
		/// </summary>
		private readonly SummonController m_owner;
		/// <summary>
		/// One visual instance per capacity uniqueId.
		/// </summary>
		private readonly Dictionary<int, GameObject> m_triggerables = new Dictionary<int, GameObject>();
		private GameObject m_resistance;
		private GameObject m_bodyGuard;
		private GameObject m_protection;
		private GameObject m_silenced;

		public SummonCapacities(SummonController owner)
		{
			m_owner = owner;
		}

		public void Add(int uniqueId, TriggerableCapacityType triggerId, GameObject prefab)
		{
			// Adding an id that is already present destroys the previous instance first, so the id
			// never holds two visuals.
			Remove(uniqueId);
			m_triggerables[uniqueId] = m_owner.Attach(prefab);
		}

		public void Remove(int uniqueId)
		{
			GameObject instance;
			if (m_triggerables.TryGetValue(uniqueId, out instance))
			{
				// The entry leaves the map before its object is destroyed, so a repeated Remove of
				// the same id does nothing.
				m_triggerables.Remove(uniqueId);
				Object.Destroy(instance);
			}
		}

		public void AddResistance(GameObject prefab) { Replace(ref m_resistance, prefab); }

		public void RemoveResistance() { Replace(ref m_resistance, null); }

		public void AddBodyGuard(GameObject prefab) { Replace(ref m_bodyGuard, prefab); }

		public void RemoveBodyGuard() { Replace(ref m_bodyGuard, null); }

		public void AddProtection(GameObject prefab) { Replace(ref m_protection, prefab); }

		public void RemoveProtection() { Replace(ref m_protection, null); }

		public void AddSilenced(GameObject prefab) { Replace(ref m_silenced, prefab); }

		/// <summary>
		/// This serves both add and remove: the slot's old instance is destroyed, then the slot
		/// holds a new instance, or null when prefab is null.
		/// </summary>
		private void Replace(ref GameObject slot, GameObject prefab)
		{
			if (null != slot)
			{
				Object.Destroy(slot);
			}
			slot = null != prefab ? m_owner.Attach(prefab) : null;
		}
	}

	[SerializeField]
	protected GAFBaseClip m_clip;

	[SerializeField]
	protected Renderer m_renderer;

	[SerializeField]
	protected GameObject m_targetHighlight;

	protected CardInstance m_cardInstance;
	protected SummonDefinition m_definition;
	protected SummonCapacities m_capacities;
	protected GameObject m_summoningSickness;
	protected AnimatedObjectState m_animatedObjectState;
	protected Color m_colorModifier = Color.white;

	protected int m_life;
	protected int m_armor;
	protected int m_attack;
	protected int m_movementPoints;
	protected bool m_hasRange;
	protected bool m_isInitialized;
	protected bool m_initializationHasFailed;

	/// <summary>
	/// The summon this one guards, and the summon guarding this one.
	/// </summary>
	public Pelnerix.Core.Option<int> FightObjectProtected { get; set; }

	public Pelnerix.Core.Option<int> FightObjectProtecting { get; set; }

	public SummonCapacities Capacities
	{
		// The capacities holder is created lazily on first access.
		get { return m_capacities ?? (m_capacities = new SummonCapacities(this)); }
	}

	public CardInstance CardInstance
	{
		get { return m_cardInstance; }
	}

	public SummonDefinition Definition
	{
		get { return m_definition; }
	}

	public GAFBaseClip MovieClip
	{
		get { return m_clip; }
	}

	/// <summary>
	/// The summon's first family, or None.
	/// </summary>
	public SummonFamily Family
	{
		get
		{
			// The first family yielded is returned; an empty sequence gives None.
			foreach (SummonFamily family in m_cardInstance.TradingCard.CardData.GetSummonFamilies())
			{
				return family;
			}
			return SummonFamily.None;
		}
	}

	public List<SummonFamily> Families
	{
		// A new list is built on each call, so changing it does not touch the card data.
		get { return new List<SummonFamily>(m_cardInstance.TradingCard.CardData.GetSummonFamilies()); }
	}

	public bool IsInitialized
	{
		get { return m_isInitialized; }
	}

	public bool InitializationHasFailed
	{
		get { return m_initializationHasFailed; }
	}

	public int Life
	{
		get { return m_life; }
		set { m_life = value; }
	}

	public int Armor
	{
		get { return m_armor; }
		set { m_armor = value; }
	}

	public int Attack
	{
		get { return m_attack; }
		set { m_attack = value; }
	}

	public int MovementPoints
	{
		get { return m_movementPoints; }
		set { m_movementPoints = value; }
	}

	public bool HasRange
	{
		get { return m_hasRange; }
		set { m_hasRange = value; }
	}

	/// <summary>
	/// Shows the summoning sickness mark while set.
	/// </summary>
	public bool HasSummoningSickness
	{
		get { return null != m_summoningSickness; }
		set
		{
			// This guard stops a repeated true from creating a second mark.
			if (value == HasSummoningSickness)
			{
				return;
			}
			if (value)
			{
				GameObject prefab = OmgMain.MatchPrefabsFactory.SummoningSicknessPrefab;
				// Without a configured prefab, an empty GameObject still makes the non-null test
				// of HasSummoningSickness read true.
				m_summoningSickness = null != prefab ? Attach(prefab) : new GameObject("SummoningSickness");
			}
			else
			{
				Destroy(m_summoningSickness);
				// The field is cleared at once because the engine only treats a destroyed object
				// as null later; without this, the getter could still read true.
				m_summoningSickness = null;
			}
		}
	}

	public Color ColorModifier
	{
		get { return m_colorModifier; }
		set
		{
			m_colorModifier = value;
			// The colour is stored even without a clip, so the getter and FadeIn still see it.
			if (null != m_clip)
			{
				m_clip.SetColor(value);
			}
		}
	}

	/// <summary>
	/// Takes the card's stats (or the synchronized ones when the server already sent them) and
	/// loads the summon's definition; IsInitialized or InitializationHasFailed tells when it is
	/// done.
	/// </summary>
	public void Initialize(int id, bool isMine, CardInstance cardInstance)
	{
		m_id = id;
		m_isMine = isMine;
		m_cardInstance = cardInstance;

		SummonCardData cardData = cardInstance.TradingCard.CardData as SummonCardData;
		// Server-synchronized stats, when present, take precedence over the card's printed ones.
		SummonSynchronizedState state = OmgMain.BoardSynchronizedState != null ? OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(id) : null;
		if (null != state)
		{
			m_life = state.life;
			m_armor = state.armor;
			m_attack = state.attack;
			m_movementPoints = state.movement;
			// Only this path sets armor and range; the card-data path leaves them as they were (0
			// and false on a fresh summon).
			m_hasRange = state.range.HasValue;
		}
		else if (null != cardData)
		{
			m_life = cardData.Life;
			m_attack = cardData.Attack;
			m_movementPoints = cardData.MovementPoint;
		}

		// Loading is asynchronous, so callers must poll IsInitialized or InitializationHasFailed.
		StartCoroutine(LoadDefinition());
	}

	private IEnumerator LoadDefinition()
	{
		CardDataAsset cardAsset = m_cardInstance.TradingCard.CardDataAsset;
		// The definition is loaded only when the card asset does not already have one.
		if (null == cardAsset.SummonDefinition)
		{
			yield return cardAsset.LoadModelDefinition();
		}

		m_definition = cardAsset.SummonDefinition;
		if (null == m_definition)
		{
			// A definition still missing after the load marks the summon as failed, and idle is
			// never started.
			m_initializationHasFailed = true;
			yield break;
		}

		m_isInitialized = true;
		StartIdle();
	}

	public IEnumerator AnimateLife(int value)
	{
		// The value is set at once; yield break just makes this a coroutine that finishes
		// immediately.
		m_life = value;
		yield break;
	}

	public IEnumerator AnimateArmor(int value)
	{
		m_armor = value;
		yield break;
	}

	public IEnumerator AnimateAttack(int value)
	{
		m_attack = value;
		yield break;
	}

	/// <summary>
	/// The world position of the top of the summon's drawing.
	/// </summary>
	public Vector3 GetTopBoundPos()
	{
		if (null != m_renderer)
		{
			Bounds bounds = m_renderer.bounds;
			// This gives the top-centre of the drawn bounds; without a renderer, the summon's
			// pivot is used.
			return new Vector3(bounds.center.x, bounds.max.y, bounds.center.z);
		}
		return transform.position;
	}

	/// <summary>
	/// Makes the summon appear from transparent.
	/// </summary>
	public void FadeIn()
	{
		// The colour is first set to the target with alpha 0, then tweened over 0.3 s through the
		// setter, which tints the clip each step. With a white target, it goes from (1,1,1,0) to
		// (1,1,1,1).
		Color target = m_colorModifier;
		ColorModifier = new Color(target.r, target.g, target.b, 0f);
		LeanTween.value(gameObject, c => { ColorModifier = c; }, ColorModifier, target, 0.3f);
	}

	/// <summary>
	/// Ends the tooltip highlight and the target highlight.
	/// </summary>
	public void DisableHighlight(FightObjectTooltipParameters parameters)
	{
		Highlight(false, parameters);
		SetTargetHighlight(Color.white, false);
	}

	public override void SetTargetHighlight(Color color, bool target)
	{
		// Going through ColorModifier tints the clip as well; DisableHighlight passes white to
		// restore the plain look.
		ColorModifier = color;
		if (null != m_targetHighlight)
		{
			m_targetHighlight.SetActive(target);
		}
	}

	/// <summary>
	/// The handler is created on the first AttachFx, so RemoveFx before any attach does nothing.
	/// </summary>
	private FightObjectFxHandler m_fxHandler;

	public void AttachFx(FxKey key, FightObjectFx fx)
	{
		(m_fxHandler ?? (m_fxHandler = new FightObjectFxHandler(transform))).AttachFx(key, fx);
	}

	public void RemoveFx(FxKey key)
	{
		if (null != m_fxHandler)
		{
			m_fxHandler.RemoveFx(key);
		}
	}

	private GameObject Attach(GameObject prefab)
	{
		GameObject instance = Instantiate(prefab);
		// Passing false keeps the prefab's local position, rotation and scale relative to the
		// summon.
		instance.transform.SetParent(transform, false);
		return instance;
	}

	#region AnimatedObject

	public AnimatedObjectState currentAnimatedObjectState
	{
		get { return m_animatedObjectState; }
		set { m_animatedObjectState = value; }
	}

	private string SideName(string name)
	{
		// "idle" becomes "idle5" for the local player's summon and "idle1" for the opponent's.
		return name + (m_isMine ? "5" : "1");
	}

	public bool IsCurrentAnimationNamed(string name)
	{
		return null != m_clip && m_clip.GetSymbolName() == SideName(name);
	}

	public bool CurrentAnimationReachedLabel(string label)
	{
		// Without a clip, every label counts as reached and every animation as complete, so
		// waiting on them returns at once.
		return null == m_clip || m_clip.AnimationReachedLabel(label);
	}

	public bool CurrentAnimationIsComplete()
	{
		return null == m_clip || m_clip.AnimationIsComplete();
	}

	public bool StartIdle()
	{
		return StartAnim("idle", true);
	}

	public bool StartAnim(string animationName, bool loop)
	{
		if (null == m_clip)
		{
			return false;
		}
		// Without a clip this returns false; otherwise it returns whatever the clip reports.
		return m_clip.StartAnim(SideName(animationName), loop);
	}

	public bool StopAnim()
	{
		return null != m_clip && m_clip.StopAnim();
	}

	#endregion
}
