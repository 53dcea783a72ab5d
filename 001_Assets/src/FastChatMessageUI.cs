/*
 * Speech bubble that sets its text, opens through the animator's "open" bool and clears that bool
 * after m_displayDuration seconds. IsShowing reads the same bool, so callers can wait until the
 * bubble is free.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class FastChatMessageUI : MonoBehaviour
{
	[SerializeField] private Text m_text;
	[SerializeField] private Animator m_animator;
	[SerializeField] private float m_displayDuration = 2f;

	public bool IsShowing()
	{
		return m_animator.GetBool("open");
	}

	public void Show(string text)
	{
		m_text.text = text;
		m_animator.SetBool("open", true);

		StartCoroutine(_DisplayThenClose());
	}

	private IEnumerator _DisplayThenClose()
	{
		yield return new WaitForSeconds(m_displayDuration);
		m_animator.SetBool("open", false);
	}
}
