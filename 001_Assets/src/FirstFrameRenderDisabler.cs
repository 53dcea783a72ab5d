/*
 * Hides all child renderers and UI graphics when enabled and shows them again one frame later, so
 * the children do not draw on their first frame.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class FirstFrameRenderDisabler : MonoBehaviour
{
	protected Renderer[] m_renderers;

	protected Graphic[] m_canvasRenderers;


	private void OnEnable()
	{
		updateRenderers();

		StartCoroutine(enableRendererDelay());
	}


	public void updateRenderers()
	{
		m_renderers = GetComponentsInChildren<Renderer>();
		m_canvasRenderers = GetComponentsInChildren<Graphic>();

		foreach(Renderer go in m_renderers)
		{
			go.enabled = false;
		}
		foreach(Graphic go in m_canvasRenderers)
		{
			go.enabled = false;
		}
	}


	IEnumerator enableRendererDelay()
	{
		yield return null;

		// Turns on every collected component, even ones that were disabled before OnEnable;
		// entries destroyed meanwhile compare equal to null and are skipped.
		foreach(Renderer go in m_renderers)
		{
			if(go != null)
			{
				go.enabled = true;
			}
		}

		foreach(Graphic go in m_canvasRenderers)
		{
			if(go != null)
			{
				go.enabled = true;
			}
		}
	}
}
