/*
 * Tracks one area card on a board cell from its loading to its drawing. Initialize stores the id,
 * owner and card, then starts a coroutine that loads the definition from the card's data asset and
 * moves initializationState from Loading to Loaded or Failed. Callers poll initializationState
 * before reading Definition or calling Is. The animation members pass through to the Animator and
 * treat a missing Animator as nothing playing.
 */
using System.Collections;
using Assets.Code.Core.Graphics;
using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// An AOE (area card) lying on a board cell, animated by an Animator.
/// </summary>
public class AoeController : BoardObject, AnimatedObject, WithCardInstance
{
	/// <summary>
	/// Read through initializationState; Loading lasts until the definition coroutine ends.
	/// </summary>
	public enum InitilizationState
	{
		Loading,
		Loaded,
		Failed,
	}

	[SerializeField]
	protected Animator m_animator;

	[SerializeField]
	protected Renderer m_renderer;

	[SerializeField]
	protected GameObject m_targetHighlight;

	protected CardInstance m_cardInstance;
	protected AoeDefinition m_definition;
	protected AnimatedObjectState m_animatedObjectState;

	public InitilizationState initializationState { get; protected set; }

	public CardInstance CardInstance
	{
		get { return m_cardInstance; }
	}

	public AoeDefinition Definition
	{
		get { return m_definition; }
	}

	public bool Is(AoeType type)
	{
		return null != m_definition && m_definition.AoeType == type;
	}

	/// <summary>
	/// Loads the AOE's definition; initializationState tells when it is done.
	/// </summary>
	public void Initialize(int id, bool isMine, CardInstance cardInstance)
	{
		m_id = id;
		m_isMine = isMine;
		m_cardInstance = cardInstance;
		// Set before the coroutine starts, because that coroutine may already finish within
		// StartCoroutine.
		initializationState = InitilizationState.Loading;
		// Runs synchronously up to its first yield; if the definition is already in the asset, the
		// state is Loaded or Failed before Initialize returns.
		StartCoroutine(LoadDefinition());
	}

	private IEnumerator LoadDefinition()
	{
		// Needs a card instance with a trading card, so Initialize must not get a null
		// cardInstance.
		CardDataAsset cardAsset = m_cardInstance.TradingCard.CardDataAsset;
		if (null == cardAsset.AoeDefinition)
		{
			// Waits for the load, then reads the asset's definition again below.
			yield return cardAsset.LoadModelDefinition();
		}

		m_definition = cardAsset.AoeDefinition;
		// A definition still missing after the load means Failed, and Is then answers false for
		// every type.
		initializationState = null != m_definition ? InitilizationState.Loaded : InitilizationState.Failed;
	}

	/// <summary>
	/// The world position of the top of the AOE's drawing.
	/// </summary>
	public Vector3 GetTopBoundsPos()
	{
		if (null != m_renderer)
		{
			Bounds bounds = m_renderer.bounds;
			// Top centre of the box; a box centred at (1, 0.5, 2) with half-height 0.5 gives (1,
			// 1, 2).
			return new Vector3(bounds.center.x, bounds.max.y, bounds.center.z);
		}
		return transform.position;
	}

	public override void SetTargetHighlight(Color color, bool target)
	{
		// Only shows or hides the highlight; the colour is not used.
		if (null != m_targetHighlight)
		{
			m_targetHighlight.SetActive(target);
		}
	}

	#region AnimatedObject

	public AnimatedObjectState currentAnimatedObjectState
	{
		get { return m_animatedObjectState; }
		set { m_animatedObjectState = value; }
	}

	public bool IsCurrentAnimationNamed(string name)
	{
		return null != m_animator && m_animator.IsAnimationNamed(name);
	}

	public bool CurrentAnimationReachedLabel(string label)
	{
		// Answers with the completion of the current animation; the label is not read.
		return CurrentAnimationIsComplete();
	}

	public bool CurrentAnimationIsComplete()
	{
		// With no Animator the animation counts as complete, so any wait on it ends at once.
		return null == m_animator || m_animator.AnimationIsComplete();
	}

	public bool StartIdle()
	{
		return StartAnim("idle", true);
	}

	public bool StartAnim(string animationName, bool loop)
	{
		// False with no Animator; otherwise the Animator's own answer.
		return null != m_animator && m_animator.StartAnim(animationName, loop);
	}

	public bool StopAnim()
	{
		return null != m_animator && m_animator.StopAnim();
	}

	#endregion
}
