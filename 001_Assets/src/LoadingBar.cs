using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Progress bar: value (0 to 1) is the fill of the bar image.
/// </summary>
public class LoadingBar : MonoBehaviour
{
	[SerializeField]
	protected Image m_fill;

	[SerializeField]
	[Range(0f, 1f)]
	protected float m_value;

	public float value
	{
		get { return m_value; }
		set
		{
			m_value = Mathf.Clamp01(value);
			if (m_fill != null)
			{
				m_fill.fillAmount = m_value;
			}
		}
	}
}
