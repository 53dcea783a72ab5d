/*
 * Board view of a dofus that picks its sprite, shell, shadow, aura and target highlight from the
 * dofus and environment definitions, and drives the DofusLifeView for the owner's side. Initialize
 * must run first, because it sets the owner flag and the active life view that Reload, ChangeLife
 * and ColorModifier read. Changing Type or Revealed rebuilds the visuals through Reload, which
 * destroys and re-creates the aura and the highlight. Animation-event handlers reveal the dofus or
 * spawn destruction effects, and once the dofus is dead, tint changes reach only the destroyed
 * effect's materials.
 */
using System.Collections;
using Assets.Code.Core.Graphics;
using com.pelnerix.omg.data;
using JetBrains.Annotations;
using UnityEngine;

public class DofusView : BoardObject, AnimatedObject, WithLife, WithColorModifier, WithDamageBoost
{
    /// <summary>
    /// Shader property id, filled once at load by InitShaderIds, used to tint the aura and
    /// destroyed-effect materials.
    /// </summary>
    private static int _ColorModifier;

    [UnityEngine.SerializeField]
    [UsedImplicitly]
    protected Animator m_animator;

    [SerializeField]
    [UsedImplicitly]
    protected TintedSpriteRenderer m_spriteRenderer;

    [SerializeField]
    [UsedImplicitly]
    protected TintedSpriteRenderer m_shellRenderer;

    [SerializeField]
    [UsedImplicitly]
    protected TintedSpriteRenderer m_shadowRenderer;

    [SerializeField]
    [UsedImplicitly]
    protected DofusLifeView m_allyLifeView;

    [SerializeField]
    [UsedImplicitly]
    protected DofusLifeView m_opponentLifeView;

    [SerializeField]
    [UsedImplicitly]
    protected float m_lifeAnimationDelay = 0.1f;

    protected DofusType m_type;
    protected bool m_revealed;
    protected bool m_isDead;

    protected int m_currentLife;
    protected int m_damageBoost;
    /// <summary>
    /// Vertical size of the sprite's bounds, recomputed in each Reload after the sprite is swapped.
    /// </summary>
    protected float m_height;

    protected Color m_colorModifier = Color.white;
    /// <summary>
    /// Holds whichever of the two life views Initialize chose. It stays null until then, so
    /// IsWounded, ChangeLife, AnimateLife and Reload all depend on Initialize.
    /// </summary>
    protected DofusLifeView m_activeLifeView;

    protected GameObject m_targetHighlight;
    protected GameObject m_aura;
    /// <summary>
    /// These are kept so ColorModifier can tint them, and they are cleared together with the aura
    /// in Reload.
    /// </summary>
    protected Material[] m_auraMaterials;
    protected GameObject m_destroyedFx;
    protected Material[] m_destroyedMaterials;

    protected AnimatedObjectState m_animatedObjectState;
    
    [UnityEngine.RuntimeInitializeOnLoadMethod]
    static void InitShaderIds()
    {
        _ColorModifier = Shader.PropertyToID("_ColorModifier");
    }

    #region Properties
    public DofusType Type
    {
        get { return m_type; }
        set
        {
            if (m_type != value)
            {
                m_type = value;
                Reload();
            }
        }
    }

    public bool Revealed
    {
        get { return m_revealed; }
        set
        {
            if (m_revealed != value)
            {
                m_revealed = value;
                Reload();
            }
        }
    }

    public bool IsDead
    {
        get { return m_isDead; }
        set { m_isDead = value; }
    }

    public int Life
    {
        get { return m_currentLife; }
        set { ChangeLife(value); }
    }

    public int DamageBoost
    {
        get { return m_damageBoost; }
        set { m_damageBoost = value; }
    }

    public float Height
    {
        get { return m_height; }
    }

    public bool IsWounded
    {
        // Compares against the life view's base, which Initialize sets to the starting life; for
        // example, a dofus started at 5 and now at 3 is wounded.
        get { return Life < m_activeLifeView.BaseLife; }
    }
    #endregion


    #region Initialization
    public void Initialize(int id, DofusType type, bool isMine, int life, int damageBoost)
    {
        m_id = id;
        // The backing fields are written directly instead of through the Type and Revealed
        // setters, so no Reload runs before the life view and sorting layer are chosen; Reload
        // then runs once at the end.
        m_type = type;
        m_revealed = false;
        // A dofus created with zero life starts dead, which sends later tints to the
        // destroyed-effect materials.
        m_isDead = life == 0;
        m_currentLife = life;
        m_damageBoost = damageBoost;
        m_isMine = isMine;

        int sortingLayerId;
        // The owner's side decides which life view is kept, hides the other one, and picks the
        // sorting layer for every renderer.
        if (isMine)
        {
            m_activeLifeView = m_allyLifeView;
            m_opponentLifeView.gameObject.SetActive(false);
            sortingLayerId = OmgMain.MatchPrefabsFactory.PlayerDofusSortingLayerId;
        }
        else
        {
            m_activeLifeView = m_opponentLifeView;
            m_allyLifeView.gameObject.SetActive(false);
            sortingLayerId = OmgMain.MatchPrefabsFactory.OpponentDofusSortingLayerId;
        }
        m_spriteRenderer.sortingLayerID = sortingLayerId;
        m_shellRenderer.sortingLayerID = sortingLayerId;
        m_shadowRenderer.sortingLayerID = sortingLayerId;
        m_activeLifeView.SetSortingLayerId(sortingLayerId);

        // Setting BaseLife also sets the view's life to the same value, so the counter starts
        // hidden.
        m_activeLifeView.BaseLife = life;

        Reload();
    }

    #endregion

    public Color ColorModifier
    {
        get { return m_colorModifier; }
        set
        {
            if (value != m_colorModifier)
            {
                m_colorModifier = value;
                // Once dead, only the destroyed effect's materials are tinted, and the sprite,
                // shell, shadow, life view and aura keep their last color. If
                // InstantiateDestroyedFx has not yet created those materials, nothing is tinted.
                if (m_isDead)
                {
                    if (null != m_destroyedMaterials)
                    {
                        for (int i = m_destroyedMaterials.Length, j = 0; j < i; j++)
                        {
                            m_destroyedMaterials[j].SetColor(_ColorModifier, value);
                        }
                    }
                    return;
                }
                m_spriteRenderer.colorModifier = value;
                m_shellRenderer.colorModifier = value;
                m_shadowRenderer.colorModifier = value;
                m_activeLifeView.ColorModifier = value;


                if (null != m_auraMaterials)
                {
                    for (int i = m_auraMaterials.Length, j = 0; j < i; j++)
                    {
                        m_auraMaterials[j].SetColor(_ColorModifier, value);
                    }
                }
            }
        }
    }

    public override void SetTargetHighlight(Color color, bool target)
    {
        // The tint goes through ColorModifier so the dead or alive routing applies, and the
        // highlight toggle is skipped when the definition has no highlight prefab.
        ColorModifier = color;
        if (null != m_targetHighlight)
        {
            m_targetHighlight.SetActive(target);
        }
    }

    protected void Reload()
    {
        // The previous aura is dropped first so that each Reload leaves at most one aura child.
        if (null != m_aura)
        {
            Destroy(m_aura);
            m_auraMaterials = null;
            m_aura = null;
        }

        // Only the owner's unrevealed dofus shows a shell.
        bool shellVisible = m_isMine && !m_revealed;
        m_shellRenderer.gameObject.SetActive(shellVisible);

        DofusDefinition definition;
        EnvironmentDefinition environment;
        // The owner always gets the revealed definition, while the opponent gets it only after
        // reveal, so the aura and highlight prefabs can change at reveal.
        if (m_isMine)
        {
            definition = OmgMain.DofusDictionary.Get(m_type, true);
            environment = OmgMain.Playground.Board.GetAllyEnvironmentDefinition();
        }
        else
        {
            definition = OmgMain.DofusDictionary.Get(m_type, m_revealed);
            environment = OmgMain.Playground.Board.GetOpponentEnvironmentDefinition();
        }

        // The sprite uses the revealed art for the owner or after reveal, and the hidden art
        // otherwise.
        m_spriteRenderer.sprite = environment.GetDofus(m_type, (m_isMine || m_revealed));
        m_shellRenderer.sprite = environment.dofusShellPlayer;
        m_shadowRenderer.sprite = environment.dofusShadow;
        m_activeLifeView.Reload(environment);

        // Height is read after the sprite swap so it matches the art now shown.
        m_height = m_spriteRenderer.bounds.size.y;

        int sortingLayerId;
        // The sorting layer falls back to the parent's iso layer, then to 0 when there is neither
        // a factory nor a parent.
        if (null != OmgMain.MatchPrefabsFactory)
        {
            sortingLayerId = m_isMine ? OmgMain.MatchPrefabsFactory.PlayerDofusSortingLayerId : OmgMain.MatchPrefabsFactory.OpponentDofusSortingLayerId;
        }
        else if (null != m_parent)
        {
            sortingLayerId = m_parent.isoObject.sortingLayerId;
        }
        else
        {
            sortingLayerId = 0;
        }

        GameObject auraPrefab = definition.auraPrefab;
        if (null != auraPrefab)
        {
            m_aura = Instantiate(auraPrefab);
            m_aura.transform.SetParent(transform, false);
            Renderer[] renderers = m_aura.GetComponentsInChildren<Renderer>(true);
            int rendererCount = renderers.Length;
            m_auraMaterials = new Material[rendererCount];
            for (int i = 0; i < rendererCount; i++)
            {
                Renderer renderer = renderers[i];
                renderer.sortingLayerID = sortingLayerId;
                // Renderer.material gives each renderer its own material instance, so tinting this
                // aura leaves the prefab's shared material unchanged.
                m_auraMaterials[i] = renderer.material;
            }
        }

        // The old highlight's on or off state is read before it is destroyed so the new instance
        // can carry it over.
        bool highlightActive = false;
        if (null != m_targetHighlight)
        {
            highlightActive = m_targetHighlight.activeSelf;
            Destroy(m_targetHighlight);
            m_targetHighlight = null;
        }

        GameObject targetHighlightPrefab = definition.targetHighlightPrefab;
        if (null != targetHighlightPrefab)
        {
            m_targetHighlight = Instantiate(targetHighlightPrefab);
            m_targetHighlight.transform.SetParent(transform, false);
            // For the highlight, layer 0 leaves the prefab's own sorting layers as they are.
            if (sortingLayerId != 0)
            {
                Renderer[] renderers = m_targetHighlight.GetComponentsInChildren<Renderer>(true);
                for (int i = renderers.Length, j = 0; j < i; j++)
                {
                    renderers[j].sortingLayerID = sortingLayerId;
                }
            }

            // Keeps the previous highlight state; SetTargetHighlight turns it on or off.
            m_targetHighlight.SetActive(highlightActive);
        }
    }

    [UsedImplicitly]
    protected void AnimationTrigger_Reveal()
    {
        // Runs from an animation event, and setting Revealed triggers Reload, which swaps in the
        // revealed sprite and definition before the reveal effect spawns.
        Revealed = true;
        GameObject revealFx = OmgMain.DofusDictionary.GetRevealFx(m_type);
        if (null != revealFx)
        {
            Transform t;
            int sortingLayerId;
            // The reveal effect is placed under the board parent when there is one, so it is not a
            // child of this view; with no parent it goes under this view on layer 0.
            if (null != m_parent)
            {
                t = m_parent.transform;
                sortingLayerId = m_parent.isoObject.sortingLayerId;
            }
            else
            {
                t = transform;
                sortingLayerId = 0;
            }
            GameObject gameObject = (GameObject)Instantiate(revealFx);
            gameObject.transform.SetParent(t, false);
            var renderers = gameObject.GetComponentsInChildren<Renderer>(true);
            for (int i = renderers.Length, j = 0; j < i; j++)
            {
                renderers[j].sortingLayerID = sortingLayerId;
            }
        }
    }

    [UsedImplicitly]
    protected void AnimationTrigger_Destroy()
    {
        InstantiateDestroyedFx();
    }

    protected void ChangeLife(int life)
    {
        // Sets life at once with no animation, and an equal value does nothing.
        if (life != m_currentLife)
        {
            m_currentLife = life;
            m_activeLifeView.life = life;
        }
    }

    public IEnumerator AnimateLife(int value)
    {
        if (value != m_currentLife)
        {
            // m_currentLife jumps to the target before any stepping, so Life already reports the
            // end value while the life view is still animating.
            m_currentLife = value;
            // Yielding the nested IEnumerator makes a caller running this as a Unity coroutine
            // wait until the view's step-by-step animation ends.
            yield return m_activeLifeView.AnimateLife(value, m_lifeAnimationDelay);
        }
    }

    public void InstantiateDestroyedFx()
    {
        // The guard is m_destroyedFx, so once a destroyed effect exists, later calls do nothing.
        // If the type has no destroyed effect, the field stays null and a later call spawns the
        // destroy effect and restarts the dead animation.
        if (null == m_destroyedFx)
        {
            // sortingLayerId
            int sortingLayerId;
            if (null != m_parent)
            {
                sortingLayerId = m_parent.isoObject.sortingLayerId;
            }
            else
            {
                sortingLayerId = 0;
            }

            // destroying fx
            var destroyFx = OmgMain.DofusDictionary.GetDestroyFx(m_type);
            if (null != destroyFx)
            {
                // The one-shot destroy effect is stored in no field, and only the lasting
                // destroyed effect's materials are kept for tinting.
                GameObject destroyfxGameObject = (GameObject)Instantiate(destroyFx, transform, false);
                var renderers = destroyfxGameObject.GetComponentsInChildren<Renderer>(true);
                for (int i = renderers.Length, j = 0; j < i; j++)
                {
                    renderers[j].sortingLayerID = sortingLayerId;
                }
            }

            GameObject destroyedFx = OmgMain.DofusDictionary.GetDestroyedFx(m_type);
            if (null != destroyedFx)
            {
                GameObject destroyedFxGameObject = (GameObject)Instantiate(destroyedFx, transform, false);
                Renderer[] renderers = destroyedFxGameObject.GetComponentsInChildren<Renderer>(true);

                int rendererCount = renderers.Length;
                m_destroyedMaterials = new Material[rendererCount];
                for (int i = 0; i < rendererCount; i++)
                {
                    Renderer renderer = renderers[i];
                    renderer.sortingLayerID = sortingLayerId;
                    m_destroyedMaterials[i] = renderer.material;
                }

                m_destroyedFx = destroyedFxGameObject;
            }

            // The dead animation starts looping after the effects are spawned.
            StartAnim("dead", true);
        }
    }

    [UsedImplicitly]
    protected void OnMouseEnter()
    {
        // Unity calls this when the pointer enters this object's collider, and the board is told
        // which dofus is hovered.
        OmgMain.Playground.Board.NotifyMouseEnter(this);
    }

    [UsedImplicitly]
    protected void OnMouseExit()
    {
        OmgMain.Playground.Board.NotifyMouseExit(this);
    }

    #region AnimatedObject

    GameObject AnimatedObject.gameObject
    {
        // This explicit interface member returns the component's own GameObject for
        // AnimatedObject.
        get { return base.gameObject; }
    }

    public AnimatedObjectState currentAnimatedObjectState
    {
        get { return m_animatedObjectState; }
        set { m_animatedObjectState = value; }
    }

    public bool IsCurrentAnimationNamed(string name)
    {
        return m_animator.IsAnimationNamed(name);
    }

    public bool CurrentAnimationReachedLabel(string label)
    {
        return m_animator.AnimationIsComplete();
    }

    public bool CurrentAnimationIsComplete()
    {
        return m_animator.AnimationIsComplete();
    }

    public bool StartIdle()
    {
        return StartAnim("idle", true);
    }

    public bool StartAnim(string animationName, bool loop)
    {
        return m_animator.StartAnim(animationName, loop);
    }

    public bool StopAnim()
    {
        return m_animator.StopAnim();
    }

    #endregion
}
