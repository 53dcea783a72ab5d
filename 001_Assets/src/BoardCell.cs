using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A cell of the board whose height can be animated.
/// </summary>
[Serializable]
public class BoardCell
{
	/// <summary>
	/// GameObject generated at the creation of the cell.
	/// </summary>
	public GameObject gameObject;

	/// <summary>
	/// Transform generated at the creation of the cell.
	/// </summary>
	public Transform transform;

	/// <summary>
	/// Isometric object component used for all height values adjustments.
	/// </summary>
	public StaticIsoObject isoObject;

	/// <summary>
	/// Component controling the tinting of the cell sprites.
	/// </summary>
	public TintedSpriteRendererGroup tintGroup;

	#region Height values

	/// <summary>
	/// Height of the cell, independently of any effects currently applied.
	/// This is used as a reference to calculate height perturbations coming from other effects like the dofus attack.
	/// </summary>
	protected float m_baseHeight;
	/// <summary>
	/// Setting the base height immediately repositions the cell, but from m_height plus any pending
	/// delta, not from the new base value; the visible height only moves once an animation drives
	/// m_height toward it.
	/// </summary>
	public float baseHeight
	{
		get { return m_baseHeight; }
		set
		{
			m_baseHeight = value;
			UpdatePosition();
		}
	}

	/// <summary>
	/// Height of the cell. This is the value used for the final positional computation.
	/// This value is affected by pertubations like the dofus attack and other effects.
	/// </summary>
	protected float m_height;

	/// <summary>
	/// True if the base height value should be override, either to put the cell up or down.
	/// </summary>
	protected bool m_overrideBaseHeight;

	/// <summary>
	/// The override value of the base height.
	/// </summary>
	protected float m_overridedBaseHeight;

	/// <summary>
	/// The height value that should be applied permanently to the cell on the next update.
	/// </summary>
	protected float m_deltaHeight;
	/// <summary>
	/// The delta is consumed by the next UpdatePosition call and then zeroed, so it must be set
	/// again every frame by whoever needs the offset.
	/// </summary>
	public float deltaHeight
	{
		get { return m_deltaHeight; }
		set { m_deltaHeight = value; }
	}

	/// <summary>
	/// Reference to an active height animation coroutine on this cell.
	/// </summary>
	protected Coroutine m_heightCoroutine;

	/// <summary>
	/// Type of coroutine currently playing on this cell.
	/// </summary>
	protected HeightAnimationType m_heightCoroutineType;

	/// <summary>
	/// Height to seek temporarily in the base height override procedure.
	/// </summary>
	/// <value>
	/// If the base height value is overrided, return the override value, otherwise return the active base height.
	/// </value>
	public float targetHeight
	{
		// While a tooltip override is active, effects that animate to targetHeight go to the
		// override value, so the raised or lowered base only appears once the override is cleared.
		get { return m_overrideBaseHeight ? m_overridedBaseHeight : m_baseHeight; }
	}

	#endregion Height values

	/// <summary>
	/// Different types of height animations that can be applied on the cell.
	/// </summary>
	public enum HeightAnimationType
	{
		None = 0,
		Default = 1 << 0,
		ToBaseValue = 1 << 1,
		ToTargetValue = 1 << 2,
		MovementTooltip = 1 << 3
	}

	/// <summary>
	/// Checks if supposedly identical instances of <see cref="BoardCell"/> are identical.
	/// </summary>
	/// <param name="obj">The object to compare to this.</param>
	/// <returns>True if they are identical, false if not.</returns>
	public override bool Equals(object obj)
	{
		return base.Equals(obj);
	}

	/// <summary>
	/// Kept together with the Equals override so both stay reference based and consistent with each
	/// other.
	/// </summary>
	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	/// <summary>
	/// Override the given cell's base height by the given value.
	/// In consequence, the cell height will be altered to reach the override value.
	/// </summary>
	/// <param name="height">The height value to use as the new base height value.</param>
	public void OverrideBaseHeight(float height)
	{
		// Only records the override; the cell does not move until an animation targets
		// targetHeight or the override value.
		m_overrideBaseHeight = true;
		m_overridedBaseHeight = height;
	}

	/// <summary>
	/// Clears the override of the given cell's active 
	/// base height using the given value.
	/// </summary>
	public void ClearBaseHeightOverride()
	{
		// The override value is left in place but ignored while the flag is false.
		m_overrideBaseHeight = false;
	}

	/// <summary>
	/// Updates the position of the of the cell according to the current height value.
	/// </summary>
	public void UpdatePosition()
	{
		Vector3 coordinates = isoObject.LocalIsoPosition;
		// Pending delta is added on top of the animated height for this update only; for example a
		// height of 0.2 with a delta of 0.1 places the cell at 0.3.
		coordinates.z = m_height + m_deltaHeight;
		isoObject.LocalIsoPosition = coordinates;

		// Resetting here makes the delta a one-shot offset, so effects re-apply it every frame.
		m_deltaHeight = 0f;
	}

	/// <summary>
	/// Directly sets the transform offset on the given cell.
	/// </summary>
	/// <param name="value">The value to set the offset to.</param>
	public void SetTransformOffset(float value)
	{
		// This writes the transform directly rather than the iso position, so it stacks with the
		// height without changing it and is left untouched by UpdatePosition.
		Vector3 coordinates = transform.localPosition;
		coordinates.z = value;
		transform.localPosition = coordinates;
	}

	/// <summary>
	/// Animates the height of the cell to the given height.
	/// </summary>
	/// <param name="height">The height to animate to.</param>
	/// <param name="duration">The duration of the animation.</param>
	/// <param name="delay">The delay before starting the animation.</param>
	/// <param name="curve">The curve of the animation (null gives linear).</param>
	/// <param name="fmodAssetId">The fmod asset id to play, if there is an active fmod manager.</param>
	/// <param name="type">The type of height animation, which can augment its priority.</param>
	/// <returns>True if the animation was started, false otherwise.</returns>
	public bool AnimateHeight(float height, float duration, float delay = 0f, AnimationCurve curve = null, string fmodAssetId = null, HeightAnimationType type = HeightAnimationType.Default)
	{
		// Priority check comes first, so a refused animation leaves the running coroutine and its
		// type untouched.
		if (!ShouldCancelHeightCoroutine(type))
		{
			// Can't cancel previous coroutine, cancel height change
			return false;
		}

		// Cancel current coroutine
		if (null != m_heightCoroutine)
		{
			GameSingleton.Instance.StopCoroutine(m_heightCoroutine);
			m_heightCoroutine = null;
		}

		// Start new coroutine
		m_heightCoroutineType = type;

		// Exact float comparison; when the target equals the current height nothing runs and false
		// is returned, which callers use to avoid advancing their stagger delay.
		if (height != m_height)
		{
			if (null == curve)
			{
				m_heightCoroutine = GameSingleton.Instance.StartCoroutine(ProcessHeight(height, duration, delay, fmodAssetId));
			}
			else
			{
				m_heightCoroutine = GameSingleton.Instance.StartCoroutine(ProcessHeightAnimation(height, duration, delay, fmodAssetId, curve));
			}

			return true;
		}
		else
		{
			m_heightCoroutineType = HeightAnimationType.None;
			return false;
		}
	}

	/// <summary>
	/// Coroutine that process the animation of the cell height
	/// to the given height value.
	/// </summary>
	/// <param name="height">Height value to animate to.</param>
	/// <param name="duration">Duration of the animation.</param>
	/// <param name="delay">Delay before starting the animation.</param>
	/// <param name="fmodAssetId">The fmod asset id to play, if there is an active fmod manager.</param>
	/// <returns>The coroutine enumerator.</returns>
	protected IEnumerator ProcessHeight(float height, float duration, float delay, string fmodAssetId)
	{
		if (delay > 0)
		{
			// A delay of zero or less skips the wait entirely, so the first height step happens on
			// the next frame.
			yield return new WaitForSeconds(delay);
		}

		if (!string.IsNullOrEmpty(fmodAssetId))
		{
#pragma warning disable 0618
			Pelnerix.OMG.Audio.AudioManager audioManager = OmgMain.AudioManager;
			if (null != audioManager)
			{
				audioManager.PlayAsset(fmodAssetId, this.transform, true);
			}
#pragma warning restore 0618
		}

		// Start height is captured after the delay and sound, so movement that happened during the
		// delay is taken as the new start.
		float startHeight = m_height;
		float deltaHeight = height - startHeight;

		float time = 0f;
		while (true)
		{
			// Yielding before the first step means the cell never moves on the frame the coroutine
			// starts.
			yield return null;

			time += Time.deltaTime;
			// A duration of zero or less ends on the first frame, snapping to the target and
			// avoiding a division by zero.
			if (time >= duration)
			{
				m_height = height;
				UpdatePosition();
				break;
			}

			// Linear interpolation; for example a start of 0, a target of 0.2, a duration of 0.25
			// and an elapsed time of 0.1 give a height of 0.08.
			m_height = startHeight + deltaHeight * time / duration;
			UpdatePosition();
		}

		// Clears the reference only after the final position is written, so a new animation
		// started later will not stop a finished coroutine.
		ResetHeightCoroutine();
	}

	/// <summary>
	/// Coroutine that process the animation of the cell height
	/// to the given height value with help of a curve.
	/// </summary>
	/// <param name="height">Height value to animate to.</param>
	/// <param name="duration">Duration of the animation.</param>
	/// <param name="delay">Delay before starting the animation.</param>
	/// <param name="fmodAssetId">The fmod asset id to play, if there is an active fmod manager.</param>
	/// <param name="curve">The curve of the animation.</param>
	/// <returns>The coroutine enumerator.</returns>
	protected IEnumerator ProcessHeightAnimation(float height, float duration, float delay, string fmodAssetId, AnimationCurve curve)
	{
		if (delay > 0)
		{
			yield return new WaitForSeconds(delay);
		}

		if (!string.IsNullOrEmpty(fmodAssetId))
		{
#pragma warning disable 0618
			Pelnerix.OMG.Audio.AudioManager audioManager = OmgMain.AudioManager;
			if (null != audioManager)
			{
				audioManager.PlayAsset(fmodAssetId, this.transform, true);
			}		
#pragma warning restore 0618
		}

		float startHeight = m_height;
		float deltaHeight = height - startHeight;

		float time = 0f;
		while (true)
		{
			yield return null;

			time += Time.deltaTime;
			if (time >= duration)
			{
				m_height = height;
				UpdatePosition();
				break;
			}

			// Curve values outside 0..1 overshoot or undershoot the target during the animation,
			// but the last frame always snaps to the exact target.
			m_height = startHeight + deltaHeight * curve.Evaluate(time / duration);
			UpdatePosition();
		}

		ResetHeightCoroutine();
	}

	/// <summary>
	/// Checks if the height animation about to be applied have sufficient
	/// priority over the current one if there is one. Attempts to cancel the current
	/// animation if needed.
	/// </summary>
	/// <param name="type">Type of height animation to apply.</param>
	/// <returns>True if we successfully escaped all height animations.</returns>
	protected bool ShouldCancelHeightCoroutine(HeightAnimationType type)
	{
		// Nothing running, or only a movement tooltip, lets any request through, including a None
		// request.
		if (m_heightCoroutineType == HeightAnimationType.MovementTooltip ||
			m_heightCoroutineType == HeightAnimationType.None)
		{
			return true;
		}

		switch (type)
		{
			case HeightAnimationType.None:
				{
					return false;
				}

			case HeightAnimationType.Default:
				{
					// Only None or Default can be replaced by a Default request.
					return m_heightCoroutineType <= HeightAnimationType.Default;
				}

			case HeightAnimationType.ToBaseValue:
			case HeightAnimationType.ToTargetValue:
				{
					// Base and target value animations can replace each other and anything of
					// lower flag value.
					return m_heightCoroutineType <= HeightAnimationType.ToTargetValue;
				}

			case HeightAnimationType.MovementTooltip:
				{
					// A movement tooltip can only interrupt base or target value animations; when
					// a Default animation is marked as current, tooltips are refused.
					return m_heightCoroutineType == HeightAnimationType.ToTargetValue ||
						m_heightCoroutineType == HeightAnimationType.ToBaseValue;
				}
		}

		// Reached only for values outside the declared enum members, such as combined flags.
		throw new ArgumentException("Unhandled HeightAnimationType: " + type, "type");
	}

	/// <summary>
	/// Resets the current animation coroutine so none is active.
	/// </summary>
	protected void ResetHeightCoroutine()
	{
		// Every type is cleared after completion, so later requests see a free slot.
		m_heightCoroutineType = HeightAnimationType.None;
		
		m_heightCoroutine = null;
	}

	#region Comparison operators

	public static bool operator ==(BoardCell a, BoardCell b)
	{
		if (object.ReferenceEquals(a, b))
		{
			return true;
		}

		// A cell whose GameObject reference is null compares equal to null, so checks against null
		// also catch cells whose GameObject is missing.
		if (object.ReferenceEquals(a, null))
		{
			return null == b.gameObject;
		}

		if (object.ReferenceEquals(b, null))
		{
			return null == a.gameObject;
		}

		// Falls back to reference equality through the base Equals.
		return a.Equals(b);
	}

	public static bool operator !=(BoardCell a, BoardCell b)
	{
		return !(a == b);
	}

	#endregion Comparison operators
}
