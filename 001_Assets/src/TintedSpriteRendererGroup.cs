/*
 * Drives a hierarchy of TintedSpriteRenderer components from one color and tint: the group's color
 * becomes every child's colorModifier and its tint becomes their tint. Setting either property
 * only marks the group dirty. The values reach the children when UpdateRenderers runs, either
 * called explicitly, after the list is cached, or after animation writes the serialized fields.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TintedSpriteRendererGroup : MonoBehaviour
{
    protected TintedSpriteRenderer[] m_spriteRenderers;
    
    [SerializeField]
    protected Color m_color = Color.white;

    [SerializeField]
    protected Color m_tint = new Color(1, 1, 1, 0);

    // Dirty state managemt
    protected bool m_isDirty = true;

    // Dirty state accessor
    public Color color
    {
	    get
	    {
		    return m_color;
	    }
	    set
	    {
		    if (value != m_color)
		    {
			    m_color = value;

			    m_isDirty = true;
		    }
	    }
    }

    public Color tint
    {
	    get
	    {
		    return m_tint;
	    }
	    set
	    {
		    if (value != m_tint)
		    {
			    m_tint = value;

			    m_isDirty = true;
		    }
	    }
    }

    public bool isDirty
    {
	    get
	    {
		    return m_isDirty;
	    }
    }
    
    protected void Awake()
    {
	    UpdateRendererList();
    }

    // Cache fresh list of sprite renderers
    public void UpdateRendererList()
    {
	    // The true argument includes inactive children, so renderers enabled later are already
	    // listed; renderers added to the hierarchy afterwards need another call.
	    m_spriteRenderers = GetComponentsInChildren<TintedSpriteRenderer>(true);

	    UpdateRenderers();
    }
    
    public void UpdateRenderers()
    {
	    // Needs the list cached by UpdateRendererList first.
	    int n = m_spriteRenderers.Length;
	    for (int i = 0; i < n; i++)
	    {
		    TintedSpriteRenderer r = m_spriteRenderers[i];
		    // Skips entries destroyed since the list was cached.
		    if (null == r)
		    {
			    continue;
		    }

		    r.colorModifier = m_color;
		    r.tint = m_tint;
	    }

	    m_isDirty = false;
    }

    /// <summary>
    /// Sets each child's own color, which the renderer multiplies by the group color it received as
    /// colorModifier.
    /// </summary>
    public void SetSpriteColors(Color color)
    {
	    int n = m_spriteRenderers.Length;
	    for (int i = 0; i < n; i++)
	    {
		    TintedSpriteRenderer r = m_spriteRenderers[i];
		    if (null == r)
		    {
			    continue;
		    }

		    r.color = color;
	    }
    }
    
    /// <summary>
    /// Animation writes m_color and m_tint directly, bypassing the setters, so the values are
    /// pushed here; the null check covers a call before Awake has cached the list.
    /// </summary>
    protected void OnDidApplyAnimationProperties()
    {
	    if (m_spriteRenderers != null)
	    {
		    UpdateRenderers();
	    }
    }
}
