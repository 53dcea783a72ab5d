using UnityEngine;

/// <summary>
/// One page of the options menu. OptionUI initializes it, fades it through alpha, and shows its
/// button only while it is enabled. Setup fills its texts, again on every language change.
/// </summary>
[RequireComponent(typeof(CanvasGroup))]
public class OptionCategory : MonoBehaviour
{
	private CanvasGroup m_canvasGroup;
	private bool m_initialized;

	public float alpha
	{
		get { return CanvasGroup.alpha; }
		set { CanvasGroup.alpha = value; }
	}

	private CanvasGroup CanvasGroup
	{
		get
		{
			if (m_canvasGroup == null)
			{
				m_canvasGroup = GetComponent<CanvasGroup>();
			}
			return m_canvasGroup;
		}
	}

	public void Initialize()
	{
		Setup();

		if (!m_initialized && GameSingleton.HasInstance)
		{
			m_initialized = true;
			GameSingleton.Instance.OnLanguageChanged += Setup;
		}
	}

	public virtual void Setup()
	{
	}

	protected virtual void OnDestroy()
	{
		if (m_initialized && GameSingleton.HasInstance)
		{
			GameSingleton.Instance.OnLanguageChanged -= Setup;
		}
	}
}
