using System;
using System.Collections;
using UnityEngine;

namespace Assets.Code.Core.Graphics
{
	/// <summary>
	/// Where an animated object stands in the animation it was last asked to play.
	/// </summary>
	public enum AnimatedObjectState
	{
		Idle,
		Playing,
		Stopped,
	}

	/// <summary>
	/// A board or UI object playing named animations.
	/// </summary>
	public interface AnimatedObject
	{
		GameObject gameObject { get; }

		AnimatedObjectState currentAnimatedObjectState { get; set; }

		bool IsCurrentAnimationNamed(string name);

		bool CurrentAnimationReachedLabel(string label);

		bool CurrentAnimationIsComplete();

		bool StartIdle();

		bool StartAnim(string animationName, bool loop);

		bool StopAnim();
	}

	public static class AnimatedObjectExtensions
	{
		/// <summary>
		/// Plays the animation and waits until it reaches the label (or ends, or another animation
		/// replaces it); then runs onLabel, if any.
		/// </summary>
		public static IEnumerator PlayAnimAndWaitForLabel(this AnimatedObject animatedObject, string animationName, string label, Func<bool> onLabel)
		{
			if (!animatedObject.StartAnim(animationName, false))
			{
				yield break;
			}
			animatedObject.currentAnimatedObjectState = AnimatedObjectState.Playing;

			while (animatedObject.IsCurrentAnimationNamed(animationName)
				&& !animatedObject.CurrentAnimationReachedLabel(label)
				&& !animatedObject.CurrentAnimationIsComplete())
			{
				yield return null;
			}

			if (null != onLabel)
			{
				onLabel();
			}
		}

		/// <summary>
		/// Plays the animation once and, when it ends, runs onComplete, if any. Returns the running
		/// coroutine, so the caller may wait for it or not.
		/// </summary>
		public static Coroutine PlayAnimAndWaitForCompletion(this AnimatedObject animatedObject, string animationName, Func<bool> onComplete)
		{
			MonoBehaviour host = animatedObject as MonoBehaviour;
			IEnumerator routine = WaitForCompletion(animatedObject, animationName, onComplete);
			if (null != host && host.isActiveAndEnabled)
			{
				return host.StartCoroutine(routine);
			}
			return GameSingleton.Instance.StartCoroutine(routine);
		}

		/// <summary>
		/// Plays the animation once, then goes back to idle.
		/// </summary>
		public static Coroutine PlayAnimAndGotoIdle(this AnimatedObject animatedObject, string animationName)
		{
			return animatedObject.PlayAnimAndWaitForCompletion(animationName, animatedObject.StartIdle);
		}

		private static IEnumerator WaitForCompletion(AnimatedObject animatedObject, string animationName, Func<bool> onComplete)
		{
			if (!animatedObject.StartAnim(animationName, false))
			{
				yield break;
			}
			animatedObject.currentAnimatedObjectState = AnimatedObjectState.Playing;

			while (animatedObject.IsCurrentAnimationNamed(animationName) && !animatedObject.CurrentAnimationIsComplete())
			{
				yield return null;
			}

			animatedObject.currentAnimatedObjectState = AnimatedObjectState.Idle;
			if (null != onComplete)
			{
				onComplete();
			}
		}
	}

	/// <summary>
	/// An object whose color can be tinted.
	/// </summary>
	public interface WithColorModifier
	{
		Color ColorModifier { get; set; }
	}
}

namespace Assets.Code.Core.Graphics
{
	/// <summary>
	/// An object that holds effects attached to it by key.
	/// </summary>
	public interface WithFxHandler
	{
		void AttachFx(FxKey key, FightObjectFx fx);

		void RemoveFx(FxKey key);
	}
}
