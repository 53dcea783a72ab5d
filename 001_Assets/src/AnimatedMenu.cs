using UnityEngine;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;

/// <summary>
/// Open/close state machine driven by an Animator bool "IsOpen"; animation callbacks move OPENING
/// to IDLE and CLOSING to NONE.
/// </summary>
[RequireComponent(typeof(CanvasGroup))]
public class AnimatedMenu : MonoBehaviourUI {

	#region Classes&Enums
	public enum State
	{
		NONE,
		OPENING,
		IDLE,
		CLOSING
	}
	#endregion

	#region Events
	// évènement envoyé à l'ouverture du menu
	public event System.Action OnOpen;
	// évènement envoyé à la fermeture du menu
	public event System.Action OnClose;
	// évènement envoyé à la fin de l'ouverture du menu
	public event System.Action OnOpenComplete;
	// évènement envoyé après la fin de la fermeture du menu
	public event System.Action OnCloseComplete;
	#endregion

	#region Inspector
	[SerializeField]
	[Header( "Animated part" )]
	// Should this menu open itself after it is activated. If not, you'll need to call Open() from another script.
	protected bool m_openOnEnable;

	[SerializeField]
	// Should the user be able to interact with the menu during opening/closing animations
	protected bool m_interactableDuringAnimation;

	// Which Animator component to use
	[Space( 5 )]
	protected Animator m_animator;
	#endregion

	#region Properties
	// Component that handles the UI interactions
	protected CanvasGroup m_canvasGroup;

	public AnimatedMenu.State CurrentState { get { return m_currentState; } }
	#endregion

	#region Variables
	protected AnimatedMenu.State m_currentState;

	protected bool m_delayOpenAfterInit;

	// valeur de blocksRaycasts du CanvasGroup originel
	private bool m_originalBlockRaycastValue;
	#endregion

	#region Properties
	public Animator Animator {
		get {
			if ( m_animator == null ) {
				m_animator = this.GetComponent<Animator>();
			}
			return m_animator;
		}
	}

	public bool IsOpen

	{
		get
		{
            if( !this.gameObject.activeInHierarchy )
                return false;

			// CLOSING counts as not open, so Close during a close does nothing.
			return m_currentState == AnimatedMenu.State.OPENING || m_currentState == AnimatedMenu.State.IDLE;
		}
	}

	public virtual bool hasFinishedOpening
	{
		get
		{
            if( !this.gameObject.activeInHierarchy )
                return true;

            // An inactive menu reports finished so callers waiting on it do not hang.
            return this.CurrentState != State.NONE && this.CurrentState != State.OPENING;
		}
	}

	public bool BlockRaycasts
	{
		set
		{
			// Stored even mid-animation so the value is applied when the animation ends.
			m_originalBlockRaycastValue = value;
			if ( m_currentState != State.OPENING && m_currentState != State.CLOSING ) {
				m_canvasGroup.blocksRaycasts = value;
			}
		}
	}
	#endregion

	#region MonoBehaviour

	//-----------------------------------------------------
	protected virtual void OnEnable()
	{
		if ( m_animator == null ) {
			return;
		}
		// on stop l'animation pour ne pas avoir de petit "clic" en désactivant l'animation
		// qui reviendrait en all-in
		m_animator.speed = 0;

		// Reopens here when Open was called before an Animator was found.
		if ( m_openOnEnable || m_delayOpenAfterInit ) {
            m_delayOpenAfterInit = false;
			Open();
		}
	}

	//-----------------------------------------------------
	protected virtual void OnDisable()
	{
		// Disabling while open or closing fires the missing close events at once so listeners
		// still see a full close sequence.
		switch ( m_currentState ) {
			case AnimatedMenu.State.OPENING:
			case AnimatedMenu.State.IDLE:
				m_currentState = AnimatedMenu.State.CLOSING;
				OnClose.SafeInvoke();
				m_currentState = AnimatedMenu.State.NONE;
				OnCloseComplete.SafeInvoke();

				break;

			case AnimatedMenu.State.CLOSING:
				m_currentState = AnimatedMenu.State.NONE;
				OnCloseComplete.SafeInvoke();
				break;
		}
	}

	//-----------------------------------------------------
	protected virtual void Awake()
	{
		// An absent Animator makes Open defer and the other methods fail on null.
		this.m_animator = this.GetComponent<Animator>();
		this.m_canvasGroup = this.GetComponent<CanvasGroup>();

		this.m_originalBlockRaycastValue = this.m_canvasGroup.blocksRaycasts;
    }

	#endregion


	#region Methods

	//-----------------------------------------------------
	// Trigger the opening animation
	public virtual void Open()
	{
		// Activating first runs OnEnable, which may itself call Open again if m_openOnEnable is
		// set.
		this.gameObject.SetActive( true );

		if ( m_animator == null ) {
            m_delayOpenAfterInit = true;
            return;
		}

		m_animator.SetBool( "IsOpen", true );

		if ( !m_interactableDuringAnimation )
			m_canvasGroup.blocksRaycasts = false;

        // on relance l'animation qui passera du WAIT au OPEN
        m_animator.speed = 1;
        m_currentState = State.OPENING;
		OnOpen.SafeInvoke();
	}

	public IEnumerator OpenCoroutine()
	{
		Open();
		// Never ends if the menu is deactivated or closed before reaching IDLE.
		while ( this.CurrentState != AnimatedMenu.State.IDLE ) {
			yield return null;
		}
	}

	//-----------------------------------------------------
	// Trigger the closing animation
	public virtual void Close()
	{
		// Inactive or already closing menus are ignored, so OnClose fires only once per close.
		if ( !this.gameObject.activeInHierarchy || !this.IsOpen ) {
			return;
		}
		m_animator.SetBool( "IsOpen", false );
		if ( !m_interactableDuringAnimation ) {
			m_canvasGroup.blocksRaycasts = false;
		}
		m_currentState = AnimatedMenu.State.CLOSING;
		OnClose.SafeInvoke();
	}

	public IEnumerator CloseCoroutine()
	{
		Close();
		while ( this.CurrentState != AnimatedMenu.State.NONE ) {
			yield return null;
		}
	}

	//-----------------------------------------------------
	// Stops the opening, accelerates it until finished
	public virtual bool CancelAnim()
	{
		AnimatorStateInfo s = m_animator.GetCurrentAnimatorStateInfo( 0 );
		float t = s.normalizedTime;
		if ( t < 1 ) {
			float t2 = s.length;
			// Time left in the current state, in seconds; example: normalizedTime 0.25 of a 2 s
			// clip advances 1.5 s.
			float factor = ( 1 - t ) * t2;
			m_animator.Update( factor );
		}
		// True when the animation was still running and has been jumped forward.
		return t < 1;
	}

	//-----------------------------------------------------
	// Called by Animation "AnimatedMenu_Open"
	public void OnOpenAnimationUpdate( AnimatorStateInfo stateInfo )
	{
		// Guards against the completion call being missed when this state is cut short or stacked.
		if ( stateInfo.normalizedTime >= 1 && m_currentState == AnimatedMenu.State.OPENING ) {
			this.OnOpenAnimationComplete();
		}
	}

	//-----------------------------------------------------
	// Called by Animation "AnimatedMenu_Open"
	public virtual void OnOpenAnimationComplete()
	{
		// Only an OPENING menu completes, so duplicate calls from both state behaviours are
		// harmless.
		if ( m_currentState == AnimatedMenu.State.OPENING ) {
			m_currentState = AnimatedMenu.State.IDLE;
			if ( !m_interactableDuringAnimation )
				m_canvasGroup.blocksRaycasts = m_originalBlockRaycastValue;

			OnOpenComplete.SafeInvoke();
		}
	}

	//-----------------------------------------------------
	// Called by Animation "AnimatedMenu_Close"
	public virtual void OnCloseAnimationComplete()
	{
		m_currentState = AnimatedMenu.State.NONE;
        if ( !m_interactableDuringAnimation )
            m_canvasGroup.blocksRaycasts = m_originalBlockRaycastValue;

        // Deactivation runs OnDisable, which sees state NONE and fires nothing extra.
        this.gameObject.SetActive( false );

		OnCloseComplete.SafeInvoke();
	}

    #endregion
}
