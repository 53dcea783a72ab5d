using UnityEngine;

/// <summary>
/// Put on the opening state; finishes the open on exit and also on every update once normalizedTime
/// reaches 1.
/// </summary>
public class AnimatedMenuOnOpenComplete : StateMachineBehaviour 
{ 
    /// <summary>
    /// Cached on the behaviour asset and shared by everything using this state, so it holds the
    /// first menu found.
    /// </summary>
    AnimatedMenu AnimatedMenu;

    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
	public override void OnStateExit( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
    {
        if( AnimatedMenu == null )
            AnimatedMenu = animator.GetComponent<AnimatedMenu>();

        if ( AnimatedMenu == null )
            return;
            
        AnimatedMenu.OnOpenAnimationComplete();
    }

	public override void OnStateUpdate( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
    {
        if ( AnimatedMenu == null )
            AnimatedMenu = animator.GetComponent<AnimatedMenu>();

        if ( AnimatedMenu == null )
            return;

        // double sécu when animation is stacked upon another
        AnimatedMenu.OnOpenAnimationUpdate( stateInfo );
    }
}
