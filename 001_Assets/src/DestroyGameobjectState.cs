using UnityEngine;

public class DestroyGameobjectState : StateMachineBehaviour {

	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		// Deactivated first so the object disappears this frame, since Destroy is deferred.
		animator.gameObject.SetActive (false);
		GameObject.Destroy(animator.gameObject);
	}
}
