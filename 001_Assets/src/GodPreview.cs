/*
 * Shows one god's preview under m_alliedDummy, in color or grayscale depending on availability,
 * and plays its switch animations. setInfo stops any pending load and starts setInfoCoroutine on
 * the shared GameSingleton instance. That coroutine replaces the previous preview, loads the god's
 * prefab through its UI asset data, sets the background and glow colors, and then calls the
 * finished callback. IsLoaded and IsLoadingAssets both read whether that coroutine reference is
 * still set. Whenever the Animator applies values, the animated fade, tint and alpha factors are
 * pushed into the materials.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;

public class GodPreview : MonoBehaviour, IAssetBundleLoaderUI
{
    [SerializeField]
    private Transform m_alliedDummy;
    [SerializeField]
    private SpriteRenderer m_backgroundSprite;
    [SerializeField]
    private SpriteRenderer m_godGlow;

    [SerializeField]
    private Material m_grayScaleMaterial;

    [SerializeField]
    private Color m_grayScaleBgColor;
    [SerializeField]
    private Color m_grayScaleGlowColor;

    /// <summary>
    /// Set by animation. It scales both the tint and the god alpha, so at 0 it hides both, whatever
    /// the other factors are.
    /// </summary>
    [SerializeField]
    [Range(0, 1)]
    protected float m_globalFadeFactor;

    [SerializeField]
    [Range(0, 1)]
    protected float m_tintFactor;

    [SerializeField]
    [Range(0, 1)]
    protected float m_godAlphaFactor;

    /// <summary>
    /// Stays null until a prefab has been loaded and instantiated, which is why setGodAlpha checks
    /// it.
    /// </summary>
    private SpriteRenderer m_godSpriteRenderer;
    /// <summary>
    /// Remembered so that a repeat setInfo for the same god skips reloading.
    /// </summary>
    private God m_god;
    /// <summary>
    /// Non-null only while a load is running, because the coroutine clears it at its end; both
    /// loading properties derive from it.
    /// </summary>
    private Coroutine m_setInfoCoroutine;
    private Animator m_animator;

    [HideInInspector]
    public UnityEvent GodSwitchSound;

    Animator Animator
    {
        get
        {
            if (m_animator == null)
            {
                m_animator = GetComponent<Animator>();
            }
            return m_animator;
        }
    }

    public bool IsLoadingAssets()
    {
        return this.m_setInfoCoroutine != null;
    }

    public bool IsLoaded
    {
        get
        {
            return this.m_setInfoCoroutine == null;
        }
    }

    /// <summary>
    /// Removes any preview already placed under the dummy in the scene, but only the first child.
    /// </summary>
    private void Awake()
    {
        if (this.m_alliedDummy.childCount > 0)
        {
            Destroy(this.m_alliedDummy.GetChild(0).gameObject);
        }
    }

    /// <summary>
    /// The coroutine runs on GameSingleton and not on this object, so destroying this object would
    /// not stop it; it is stopped here explicitly.
    /// </summary>
    void OnDestroy()
    {
        if (m_setInfoCoroutine != null)
        {
            GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
            m_setInfoCoroutine = null;
        }
    }

    public void setInfo(God god, bool available, Action OnFinished)
    {
        // Because m_god is set before loading starts, a second call for the same god during a load
        // calls back at once while the first load keeps going.
        if (god == m_god)
        {
            OnFinished.SafeInvoke();
            return;
        }
        if (m_setInfoCoroutine != null)
        {
            GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
            m_setInfoCoroutine = null;
        }
        m_god = god;
        m_setInfoCoroutine = GameSingleton.Instance.StartCoroutine(setInfoCoroutine(god, available, OnFinished));
    }

    private IEnumerator setInfoCoroutine(God god, bool available, Action OnFinished)
    {
        // Destroy is deferred to the end of the frame, and only child 0 is removed.
        if(m_alliedDummy.childCount > 0)
        {
            Destroy(m_alliedDummy.GetChild(0).gameObject);
        }

        var godData = GameSingleton.Instance.GodUIAssetDictionnary[god];

        // Waits on the loader; the prefab arrives through the callback, which instantiates it with
        // the current availability.
        yield return godData.LoadDeckSelectionPreviewGod((prefab) => { setPreviewGod(prefab, available); });
        
        // Available gods use their own selection colors; unavailable ones use the serialized
        // grayscale colors.
        this.m_backgroundSprite.material.SetColor("_GodColor", available ? godData.SelectionColor : this.m_grayScaleBgColor);
        this.m_godGlow.color = available ? godData.SelectionSecondaryColor : this.m_grayScaleGlowColor;

        // Cleared before OnFinished so that IsLoaded is already true when the callback checks it,
        // as MatchmakingUI.onUpdateGodFinished does.
        m_setInfoCoroutine = null;
        OnFinished.SafeInvoke();
    }

    private void setPreviewGod(GameObject godPrefab, bool available)
    {
        if (null != godPrefab)
        {
            var go = Instantiate(godPrefab);
            go.transform.SetParent(m_alliedDummy, false);
            m_godSpriteRenderer = go.GetComponentInChildren<SpriteRenderer>();
            // Each preview gets its own copy of the grayscale material, so setting _factor (0 when
            // available, 1 when not) does not change the shared asset.
            m_godSpriteRenderer.material = new Material(this.m_grayScaleMaterial);
            m_godSpriteRenderer.material.SetFloat("_factor", available ? 0 : 1);
            // Starts transparent; setGodAlpha later sets the alpha from the animated factors.
            m_godSpriteRenderer.WithAlpha(0);
        }
    }

    public void BeforeSwitch()
    {
        Animator.Play("BeforeSwitch", 0, 0f);
    }

    public void Switch()
    {
        Animator.Play("Switch", 0, 0f);
        GodSwitchSound.SafeInvoke();
    }

    /// <summary>
    /// Unity calls this after the Animator writes animated fields, so the factors above take effect
    /// each time the animation updates them.
    /// </summary>
    void OnDidApplyAnimationProperties()
    {
        this.setGodTint();
        this.setGodAlpha();
    }

    private void setGodTint()
    {
        // Example: a fade of 0.5 and a tint of 0.8 give 0.4, used both for the background
        // _TintFactor and as the glow's alpha.
        var tint = m_globalFadeFactor * m_tintFactor;
        this.m_backgroundSprite.material.SetFloat("_TintFactor", tint);
        m_godGlow.material.SetColor("_Color", new Color(1, 1, 1, tint));
    }

    private void setGodAlpha()
    {
        if (this.m_godSpriteRenderer == null)
        {
            return;
        }
        this.m_godSpriteRenderer.WithAlpha(this.m_globalFadeFactor * this.m_godAlphaFactor);
    }
}
