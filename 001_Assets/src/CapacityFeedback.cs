/*
 * Panel whose title and description texts are set through setInfo; Start does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class CapacityFeedback : MonoBehaviour
{
	[SerializeField]
	Text m_title;

	[SerializeField]
	Text m_description;
	
	public void Start()
	{

	}

	public void setInfo(string title, string description)
	{
		m_title.text = title;
		m_description.text = description;
	}
}
