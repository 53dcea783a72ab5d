/*
 * Plays one emote: it shows the object, starts the bubble entry and the named visual state, then
 * checks at each end of frame until the visual animator reaches "Emote_none", and hides itself
 * again. isPlaying is true for that whole span.
 */
using System.Collections;
using Pelnerix.OMG.Games;
using UnityEngine;
using UnityEngine.UI;

public class Emote : MonoBehaviour
{
	public GameObject Bubble;
	public Animator BubbleAnimator;
	public GameObject Visual;
	public Animator VisualAnimator;

	private bool m_playing;

	public bool isPlaying { get { return m_playing; } }

	public IEnumerator PlayEmoteAnimation(string emoteName)
	{
		var endOfFrame = new WaitForEndOfFrame();

		m_playing = true;
		gameObject.SetActive(true);

		BubbleAnimator.Play("BubbleEnter");
		VisualAnimator.Play(emoteName);

		// wait a frame for animators to update
		yield return endOfFrame;

		const string statenameNone = "Emote_none";
		var hashNone = UnityEngine.Animator.StringToHash(statenameNone);
		// The loop also stops once the component is disabled.
		while (enabled)
		{
			if (VisualAnimator.GetCurrentAnimatorStateInfo(0).shortNameHash == hashNone)
			{
				break;
			}
			yield return endOfFrame;
		}

		gameObject.SetActive(false);
		m_playing = false;
	}
}
