using UnityEngine;

/// <summary>
/// Animator behaviour that logs entry, exit and IK callbacks for a state.
/// </summary>
public class StateMachineDebug : StateMachineBehaviour {
	
	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        Debug.Log("OnStateEnter");
	}
	
	// OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
	public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {	
	}
	
	// OnStateExit is called when a transition ends and the state machine finishes evaluating this state
	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        Debug.Log("OnStateExit");
	}

	// OnStateMove is called right after Animator.OnAnimatorMove(). Code that processes and affects root motion should be implemented here
	public override void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
	}

	// OnStateIK is called right after Animator.OnAnimatorIK(). Code that sets up animation IK (inverse kinematics) should be implemented here.
	public override void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        // Runs every frame the state is active with IK enabled on its layer, so this log can flood
        // the console.
        Debug.Log("OnStateIK");
	}
}
