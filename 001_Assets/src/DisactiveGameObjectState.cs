using UnityEngine;

public class DisactiveGameObjectState : StateMachineBehaviour {

	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		// Only hides the object, so it can be enabled and animated again.
		animator.gameObject.SetActive (false);
	}
}
