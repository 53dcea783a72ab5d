using UnityEngine;

/// <summary>
/// Put on the closed state of the animator so entering it finishes the menu's close.
/// </summary>
public class AnimatedMenuOnCloseComplete : StateMachineBehaviour 
{ 
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
    {
	    AnimatedMenu animatedMenu = animator.GetComponent<AnimatedMenu>();

        if ( animatedMenu == null )
        {
            // Logged instead of thrown so a misused animator does not break the state machine.
            Debug.LogError( "pas d'animatedMenu sur " + animator.gameObject.name );
            return;
        }
        animatedMenu.OnCloseAnimationComplete();
    }
}
