/*
 * Swaps the Graphic's material for an effect material and can restore the material it had at
 * Awake, or one set through OriginalMat. HasEffect reports whether the effect material is
 * currently applied.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Graphic))]
public class AffectedGraphicMaterial : MonoBehaviour
{
	[SerializeField]
	private Graphic m_graphic;

	private bool m_hasEffect;
	private Material m_original;

	public bool HasEffect
	{
		get { return m_hasEffect; }
	}

	public Material OriginalMat
	{
		set { m_original = value; }
	}

	public void Awake()
	{
		m_original = m_graphic.material;
	}

	public void ResetMaterial()
	{
		m_hasEffect = false;
		m_graphic.material = m_original;
	}

	public void Apply( Material mat )
	{
		m_hasEffect = true;
		m_graphic.material = mat;
	}
}
