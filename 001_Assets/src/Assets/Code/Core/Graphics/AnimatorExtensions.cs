using UnityEngine;

namespace Assets.Code.Core.Graphics
{
	/// <summary>
	/// The animation calls of an animated object, done on an engine Animator (base layer).
	/// </summary>
	public static class AnimatorExtensions
	{
		public static bool IsAnimationNamed(this Animator animator, string name)
		{
			return animator.GetCurrentAnimatorStateInfo(0).IsName(name);
		}

		/// <summary>
		/// True once the current state has played to its end and no transition is under way.
		/// </summary>
		public static bool AnimationIsComplete(this Animator animator)
		{
			return !animator.IsInTransition(0) && animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f;
		}

		/// <summary>
		/// Plays the state of that name from its start; false when the animator has no such state.
		/// Whether it loops is the state's own setting.
		/// </summary>
		public static bool StartAnim(this Animator animator, string animationName, bool loop)
		{
			if (!animator.HasState(0, Animator.StringToHash(animationName)))
			{
				return false;
			}
			animator.speed = 1f;
			animator.Play(animationName, 0, 0f);
			return true;
		}

		/// <summary>
		/// Freezes the animation where it is.
		/// </summary>
		public static bool StopAnim(this Animator animator)
		{
			animator.speed = 0f;
			return true;
		}
	}
}
