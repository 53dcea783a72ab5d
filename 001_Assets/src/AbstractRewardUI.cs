/*
 * Base behaviour for a reward tile. It opens and closes through the Animator's "IsOpen" bool, and
 * opening also raises the open sound. When interaction is on, pointer hover scales the tile and
 * hover and click are relayed to subscribers through events. Subclasses fill the short and long
 * texts, and FullText picks which one the Text shows. CancelAnim jumps the current animator state
 * and every particle timeline to its end, and reports whether anything was still running.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Animator = UnityEngine.Animator;

public abstract class AbstractRewardUI: MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
{
	[SerializeField] protected Text m_text;

	/// <summary>
	/// Fetched lazily by the Animator property; CancelAnim reads this field directly, so it stays
	/// null there until Open, Close or the property has been used.
	/// </summary>
	private Animator m_animator;
	private ParticleTimeLine[] m_particlesChildren;
	private ParticleTimeLine[] m_particlesParent;
	private Collider m_collider;
	/// <summary>
	/// Captured in Start so hover tweens always scale relative to the same base and never compound.
	/// </summary>
	private Vector3 m_originalScale;
	public event Action<AbstractRewardUI> OnClick;
	public event Action<AbstractRewardUI> OnEnter;
	public event Action<AbstractRewardUI> OnExit;
	/// <summary>
	/// When false, every pointer handler returns early, and the Interactable setter also disables
	/// the collider.
	/// </summary>
	private bool m_interactable = true;
	protected string m_longText;
	protected string m_shortText;

	[HideInInspector]
	public UnityEngine.Events.UnityEvent OnOpenSound;

	protected virtual void Start()
	{
		m_particlesChildren = GetComponentsInChildren<ParticleTimeLine>();
		// GetComponentsInChildren also returns components on this object itself, so those appear
		// in both arrays and are completed twice by CancelAnim.
		m_particlesParent = GetComponents<ParticleTimeLine>();
		m_originalScale = transform.localScale;
	}

	public Animator Animator
	{
		get
		{
			if (m_animator == null)
			{
				m_animator = GetComponent<Animator>();
			}
			return m_animator;
		}
	}

	public void Open()
	{
		Animator.SetBool("IsOpen", true);
		PlayOpenSound();
	}

	protected virtual void PlayOpenSound()
	{
		OnOpenSound.SafeInvoke();
	}

	public void Close()
	{
		Animator.SetBool("IsOpen", false);
	}

	public void OnOpenAnimationEnd()
	{
		_OnOpenAnimationEnd();
	}

	protected virtual void _OnOpenAnimationEnd(){}

	public void OnPointerEnter(PointerEventData eventData)
	{
		if (!m_interactable)
		{
			return;
		}

		// The running tween is cancelled first so quick enter/exit pairs don't fight; for an
		// original scale of (1,1,1) the target is (1.05,1.05,1.05) over 0.1 s.
		LeanTween.cancel(gameObject);
		LeanTween.scale(gameObject, m_originalScale * 1.05f, 0.1f);
		OnEnter.SafeInvoke(this);
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		if (!m_interactable)
		{
			return;
		}

		LeanTween.cancel(gameObject);
		LeanTween.scale(gameObject, m_originalScale, 0.1f);
		OnExit.SafeInvoke(this);
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		if (!m_interactable)
		{
			return;
		}

		OnClick.SafeInvoke(this);
	}

	public bool Interactable
	{
		set
		{
			m_interactable = value;
			// The collider is looked up once and cached; an object without a Collider only keeps
			// the flag.
			if (m_collider == null)
			{
				m_collider = GetComponent<Collider>();
			}
			if (m_collider != null)
			{
				m_collider.enabled = value;
			}
		}
	}

	public bool FullText
	{
		set
		{
			if (m_text != null)
			{
				m_text.text = value ? m_longText : m_shortText;
			}
		}
	}

	public virtual bool CancelAnim()
	{
		bool animHasChanged = false;

		if(m_animator != null)
		{
			float normalizedTime = m_animator.GetCurrentAnimatorStateInfo(0).normalizedTime;

			// A normalized time below 1 means the current state hasn't finished; at 0.4 of a 2 s
			// clip the animator is advanced by (1 - 0.4) * 2 = 1.2 s.
			if (normalizedTime < 1)
			{
				float animLength = m_animator.GetCurrentAnimatorStateInfo(0).length;
				float remainingNormalizedTime = 1 - normalizedTime;
				float remainingTime = remainingNormalizedTime * animLength;
				m_animator.Update(remainingTime);
				animHasChanged = true;
			}
		}

		// Both arrays are evaluated before the OR, so the second is completed even when the first
		// already reports playing.
		bool animParticleChildrenHasChanged = completeParticles(m_particlesChildren);
		bool animParticleParentHasChanged = completeParticles(m_particlesParent);

		return animHasChanged || animParticleChildrenHasChanged || animParticleParentHasChanged;
	}

	private static bool completeParticles(ParticleTimeLine[] particles)
	{
		bool isPlaying = false;

		for (int i = 0; i < particles.Length; i++)
		{
			// isPlaying latches on the first playing system, but the loop still completes every
			// timeline.
			if (!isPlaying)
			{
				isPlaying = particles[i].ParticleSystem.isPlaying;
			}
			particles[i].complete();
		}

		return isPlaying;
	}
}
