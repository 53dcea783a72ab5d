/*
 * Pushes one shared color and tint to every SpriteRenderer under this object through per-renderer
 * material property blocks, in edit mode too. The setters only set the dirty flag; values reach
 * the renderers when UpdateRenderers runs, which then clears it.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Allow tint variables for child renderers to be modified.
/// Tint custom sprite shader properties.
/// </summary>
[ExecuteInEditMode]
public class SpriteRendererTintGroup : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances and filled by InitShaderIds before any property block is written.
    /// </summary>
    private static int _Color;

    private static int _Tint;

    protected SpriteRenderer[] m_spriteRenderers;

    #region Inspector properties
    [SerializeField]
    protected Color m_color = Color.white;
    
    [SerializeField]
    protected Color m_tint = new Color(1f, 1f, 1f, 0f);
    #endregion Inspector properties

    protected bool m_isDirty = true;
    
    #region Runtime properties
    public Color color
    {
        get { return m_color; }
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
        get { return m_tint; }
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
        get { return m_isDirty; }
    }
    #endregion Runtime properties
    
    /// <summary>
    /// Use RuntimeInitializeOnLoadMethod to find material property ids as quickly as possible at startup.
    /// https://docs.unity3d.com/ScriptReference/RuntimeInitializeOnLoadMethodAttribute.html
    /// </summary>
    [RuntimeInitializeOnLoadMethod]
    private static void InitShaderIds()
    {
        _Color = Shader.PropertyToID("_Color");
        _Tint = Shader.PropertyToID("_Tint");
    }

    protected void Awake()
    {
        // Repeats the id lookup so the ids are set before UpdateRendererList pushes values below.
        InitShaderIds();
        UpdateRendererList();
    }

    public void UpdateRendererList()
    {
        // Passing true also collects renderers on inactive children, plus any on this object;
        // renderers added later are missed until this is called again.
        m_spriteRenderers = GetComponentsInChildren<SpriteRenderer>(true);
        UpdateRenderers();
    }

    /// <summary>
    /// Tint color and tint amount are applied using MaterialPropertyBlock.
    /// </summary>
    public void UpdateRenderers()
    {
        int rendererCount = m_spriteRenderers.Length;
        for (int i = 0; i < rendererCount; ++i)
        {
            SpriteRenderer spriteRenderer = m_spriteRenderers[i];
            // Skips entries destroyed since the list was captured, and below, renderers with no
            // sprite; the array itself must already exist from UpdateRendererList.
            if (null == spriteRenderer)
            {
                continue;
            }
            
            Sprite sprite = spriteRenderer.sprite;
            if (null != sprite)
            {
                //https://docs.unity3d.com/ScriptReference/MaterialPropertyBlock.html
                MaterialPropertyBlock propertyBlock = new MaterialPropertyBlock();
                // Reading the current block first keeps any other properties already set on the
                // renderer; only _Color and _Tint are overwritten.
                spriteRenderer.GetPropertyBlock(propertyBlock);
                propertyBlock.SetColor(_Color, m_color);
                propertyBlock.SetColor(_Tint, m_tint);
                spriteRenderer.SetPropertyBlock(propertyBlock);
            }
        }
        
        m_isDirty = false;
    }
    
    /// <summary>
    /// Sets each renderer's own color directly, separate from m_color and the property block, and
    /// leaves the dirty flag untouched.
    /// </summary>
    public void SetSpriteColors(Color color)
    {
        int rendererCount = m_spriteRenderers.Length;
        for (int i = 0; i < rendererCount; ++i)
        {
            SpriteRenderer spriteRenderer = m_spriteRenderers[i];
            if (null == spriteRenderer)
            {
                continue;
            }
            
            spriteRenderer.color = color;
        }
    }
    
    /// <summary>
    /// Called after animator has set new keyframe values.
    /// </summary>
    protected void OnDidApplyAnimationProperties()
    {
        // Animation can write the serialized fields without going through the setters, so values
        // are pushed here; the null check covers calls before Awake has built the list.
        if (m_spriteRenderers != null)
            UpdateRenderers();
    }
}
