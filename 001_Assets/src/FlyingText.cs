/*
 * Shows text through a SpriteTextRenderer and destroys its own GameObject when
 * AnimationTrigger_AnimationEnded is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class FlyingText : MonoBehaviour
{
	[SerializeField] protected SpriteTextRenderer m_text;

	public void SetText(string text)
	{
		m_text.text = text;
	}

	protected void AnimationTrigger_AnimationEnded()
	{
		Destroy(gameObject);
	}
}
