/*
 * Shows a god on the battlefield, either as a GAF animated clip or as a static sprite when
 * m_spriteRenderer is assigned; in sprite mode the animation calls return false. Initialize sets
 * the side, adjusts the asset name, sorting layer, collider and emote to it, and starts the idle
 * animation. Start then reads that side to hook the player's own god to card drag events. Dragging
 * a spell plays a warm-up animation, cancelling the drag plays a cancel animation, and
 * PlaySpellAnimation plays the launch. The fields m_spellAnimation and m_spellAnimationTrigger
 * carry the running coroutine and the dragged card between these steps.
 */
using System;
using System.Collections;

using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;

using Assets.Code.Core;
using Assets.Code.Core.Graphics;
using Assets.Code.Game.Main;

using GAF.Core;
using GAF.Custom;

using UnityEngine;

public class GodView : MonoBehaviour, AnimatedObject, WithCardTargetLocation, WithColorModifier, TeamMembership
{
    [HeaderAttribute("Data"),SerializeField]
    protected God m_god;

    /// <summary>
    /// Used when another god's spell is played and its definition allows the default animation; a
    /// value of 0 or less plays nothing.
    /// </summary>
    [SerializeField]
    private int m_defaultSpellAnimationIndex = 1;

    /// <summary>
    /// Element i tells whether spell animation i+1 loops; DoesSpellAnimationLoops reads it.
    /// </summary>
    [SerializeField]
    private bool[] m_spellAnimationLoops = new bool[0];

    [SerializeField]
    private bool m_victoryAnimationLoops = true;

    [SerializeField]
    private bool m_defeatAnimationLoops = true;

    [HeaderAttribute("Prefabs"),SerializeField]
    private GameObject m_spawnPrefab = null;

    [SerializeField]
    private float m_spawnDelay = 0f;

    [SerializeField]
    private GodTargetHighlightFX m_targetHighlightPrefab = null;

    [HeaderAttribute("References"),SerializeField]
    protected GAFBaseClip m_clip = null;

    [SerializeField]
    protected BoxCollider2D m_collider = null;

    [SerializeField]
    protected GameObject m_emote = null;

    [HeaderAttribute("Low"),SerializeField]
    private TintedSpriteRenderer m_spriteRenderer = null;

    private bool m_isMine = false;

    protected AnimatedObjectState m_animatedObjectState;

    /// <summary>
    /// Handle of the running warm-up or cancel coroutine. Those coroutines set it back to null when
    /// they finish, and PlaySpellAnimation waits for that.
    /// </summary>
    protected Coroutine m_spellAnimation = null;
    /// <summary>
    /// The card whose drag started the current warm-up. While it is set, other drags are ignored;
    /// the cancel or launch animation clears it.
    /// </summary>
    protected CardView m_spellAnimationTrigger = null;
    /// <summary>
    /// Local emote positions per side; the opponent's emote also gets a mirrored x scale.
    /// </summary>
    private Vector3 m_emoteOffset = new Vector3(-0.5f, 2.8f, 0f);
    private Vector3 m_emoteOffsetOpponent = new Vector3(0.8f, 2f, 0f);
    protected Emote m_emoteInstance = null;
    protected GodTargetHighlightFX m_targetHighlight = null;

    public event Action OnClick;

    public God GodType
    {
        get
        {
            return m_god;
        }
    }

    public int DefaultSpellAnimationIndex
    {
        get
        {
            return m_defaultSpellAnimationIndex;
        }
    }

    public bool DoesSpellAnimationLoops ( int index )
    {
        // Indices start at 1. With two entries, index 2 reads element 1, while 0 and 3 return
        // false.
        if ( 0 < index && index <= m_spellAnimationLoops.Length )
        {
            return m_spellAnimationLoops[index -1];
        }
        return false;
    }

    public bool VictoryAnimationLoops
    {
        get
        {
            return m_victoryAnimationLoops;
        }
    }

    public bool DefeatAnimationLoops
    {
        get
        {
            return m_defeatAnimationLoops;
        }
    }

    public GameObject SpawnPrefab
    {
        get
        {
            return m_spawnPrefab;
        }
    }

    public float SpawnDelay
    {
        get
        {
            return m_spawnDelay;
        }
    }

    public GodTargetHighlightFX TargetHighlightPrefab
    {
        get { return m_targetHighlightPrefab; }
    }

    public bool IsMine
    {
        get
        {
            return m_isMine;
        }
    }

    public FightSide FightSide
    {
        get
        {
            return m_isMine ? FightSide.Allied : FightSide.Opponent;
        }
    }

    public Color ColorModifier
    {
        get
        {
            if ( null != m_spriteRenderer )
            {
                return m_spriteRenderer.color;
            }

            return m_clip.GetColor(); 
        }
        set
        {
            // In sprite mode the color is left unchanged. In clip mode it is pushed only when it
            // differs from the current one.
            if ( null != m_spriteRenderer )
            {
                return;
            }

            if ( value != m_clip.GetColor() )
            {
                m_clip.SetColor(value);        
            }
        }
    }

    public void SetTargetHighlight(Color color, bool target)
    {
        // The tint is applied to every god, but the highlight effect exists only for the player's
        // own god, which Initialize creates.
        ColorModifier = color;
        if (null != m_targetHighlight)
        {
            if (target)
            {
                m_targetHighlight.Activate();
            }
            else
            {
                m_targetHighlight.Deactivate();
            }
        }
    }

    protected void Start()
    {
        // m_isMine is set only in Initialize, so Initialize must run before Start for the player's
        // god to react to card drags.
        if (m_isMine)
        {
            GameSingleton.Instance.OnCardDragBegin += OnCardDragBegin;
            GameSingleton.Instance.OnCardDragCancelled += OnCardDragCancelled;
            GameSingleton.Instance.OnSecondaryTargetEnd += OnSecondaryTargetEnd;
        }
    }

    protected void OnDestroy()
    {
        // The handlers are removed whatever the side, but only while the singleton still exists.
        if (GameSingleton.HasInstance)
        {
            GameSingleton.Instance.OnCardDragBegin -= OnCardDragBegin;
            GameSingleton.Instance.OnCardDragCancelled -= OnCardDragCancelled;
            GameSingleton.Instance.OnSecondaryTargetEnd -= OnSecondaryTargetEnd;
        }
    }

    public void Initialize(Transform parent, bool isMine)
    {
        m_isMine = isMine;

        var resourceLoader = GetComponent<GAFAssetBundleResourceLoader>();

        // Sprite mode needs none of the clip setup, so the loader and sorting settings are handled
        // only for the animated clip.
        if ( null == m_spriteRenderer )
        {
            if ( null == resourceLoader)
            {
                Debug.LogError("[GodView] GAFAssetBundleResourceLoader is missing.");
                // Returning here also skips the parenting, the highlight, the emote setup and the
                // idle animation.
                return;
            }

            // Adds the side to the asset name set in the inspector, for example Ally at the end
            // for the player's god.
            resourceLoader.assetName += isMine ? "Ally" : "Opponent";

            var matchPrefab = OmgMain.MatchPrefabsFactory;
            if ( null != matchPrefab )
            {
                // The same id goes to the clip's layer id and, through SortingLayer.IDToName, to
                // its layer name.
                int orderInLayer = isMine ? matchPrefab.PlayerSortingLayerId : matchPrefab.OpponentSortingLayerId;
                m_clip.settings.spriteLayerID = orderInLayer;
                m_clip.settings.spriteLayerName = SortingLayer.IDToName(orderInLayer);
            }
        }

        transform.SetParent(parent, false);

        if (m_isMine)
        {
            if (null != m_targetHighlightPrefab)
            {
                GameObject targetHighlightGo = Instantiate(m_targetHighlightPrefab.gameObject);
                // The highlight is placed under the god's parent, not under the god itself.
                targetHighlightGo.transform.SetParent(parent, false);
                m_targetHighlight = targetHighlightGo.GetComponent<GodTargetHighlightFX>(); 
            }
        }
        else
        {
            // Mirrors the collider for the opponent: an offset of (0.3, 1) becomes (-0.3, 1).
            Vector2 offset = m_collider.offset;
            offset.x *= -1;
            m_collider.offset = offset;
        }

        if (m_emote != null)
        {
            var go = (GameObject)Instantiate(m_emote, transform);
            go.transform.localPosition = m_isMine ? m_emoteOffset : m_emoteOffsetOpponent;
            // A negative x scale mirrors the opponent's emote: (-0.5, 0.5, 0.5), against (0.5,
            // 0.5, 0.5) for the player.
            go.transform.localScale = new Vector3(m_isMine ? EMOTE_SCALE : -EMOTE_SCALE, EMOTE_SCALE, EMOTE_SCALE);
            go.SetActive(false);
            m_emoteInstance = go.GetComponent<Emote>();
        }

        StartIdle();
    }

    internal void PlayEmote(string emote)
    {
        // An emote requested while another is playing is dropped, not queued.
        if (null != m_emoteInstance && !m_emoteInstance.isPlaying)
        {
            StartCoroutine(m_emoteInstance.PlayEmoteAnimation(emote));
        }
    }

    public Vector3 GetTooltipPosition()
    {
        // Moves the point from the collider centre to a side edge. With centre x 2 and half-width
        // 1, the player's god gives x 1 and the opponent's gives x 3.
        var bounds = m_collider.bounds;
        var position = bounds.center;
        if (IsMine)
        {
            position.x -= bounds.extents.x;
        }
        else
        {
            position.x += bounds.extents.x;
        }
        return position;
    }

    protected void OnCardDragBegin(CardView card)
    {
        // Only one dragged card drives the warm-up at a time; any other drag is ignored until the
        // trigger is cleared.
        if (null != m_spellAnimationTrigger)
        {
            return;
        }

        if (card.TradingCard.CardType == CardType.Spell)
        {
            // CardView_BonusPa spells get no warm-up.
            if (card is CardView_BonusPa)
            {
                return;
            }

            // Stops any coroutine that is still running before the new warm-up starts.
            if (null != m_spellAnimation)
            {
                StopCoroutine(m_spellAnimation);
            }
            m_spellAnimation = StartCoroutine(PlaySpellWarmUpAnimation(card));
            m_spellAnimationTrigger = card;
        }
    }

    protected void OnCardDragCancelled(CardView card)
    {
        OnCardCancelled(card);
    }

    protected void OnSecondaryTargetEnd(CardView card, CardTargetLocation location, CardTargetLocation secondaryLocation, CardPlayingState cardPlayingState)
    {
        // A secondary targeting that ends without the card being played counts as a cancel.
        if (!cardPlayingState.Played)
        {
            OnCardCancelled(card);
        }
    }

    public void OnCardCancelled(CardView card)
    {
        // Cards other than the one that started the warm-up are ignored.
        if (card == m_spellAnimationTrigger)
        {
            if (null != m_spellAnimation)
            {
                StopCoroutine(m_spellAnimation);
            }
            // When the cancel coroutine ends, it clears both the trigger and the coroutine handle.
            m_spellAnimation = StartCoroutine(PlaySpellWarmDownAnimation(card));
        }
    }

    public IEnumerator PlaySpellAnimation(CardView card)
    {
        if (card == m_spellAnimationTrigger)
        {
            // For the dragged card, waits for the warm-up or cancel coroutine to finish instead of
            // stopping it.
            while (null != m_spellAnimation)
            {
                yield return null;
            }
        }
        else
        {
            // For any other card, stops the running coroutine and makes sure the spell definition
            // is loaded before it is read.
            if (null != m_spellAnimation)
            {
                StopCoroutine(m_spellAnimation);
                m_spellAnimation = null;
            }
            yield return CheckSpellDefinition(card);
        }

        var tradingCard = card.TradingCard;

        var spellDefinition = tradingCard.ModelDefinition as SpellDefinition;
        if (null != spellDefinition)
        {
            var cardGod = tradingCard.CardData.GodType;
            // Another god's spell uses the default index, and only if its definition allows it;
            // the god's own spell uses the definition's index. An index of 0 or less plays
            // nothing.
            if (m_god != cardGod)
            {
                if (spellDefinition.OtherGodsPlayDefaultAnimation)
                {
                    if (m_defaultSpellAnimationIndex > 0)
                    {
                        // With index 2 the launch animation is spell2C; StartIdle is passed on to
                        // bring the god back to idle.
                        var animationName = PREFIX_SPELL + m_defaultSpellAnimationIndex + SUFFIX_SPELL_LAUNCH;
                        yield return this.PlayAnimAndWaitForLabel(animationName, "fx", StartIdle);
                    }
                }
            }
            else if (spellDefinition.GodAnimationIndex > 0)
            {
                var animationName = PREFIX_SPELL + spellDefinition.GodAnimationIndex + SUFFIX_SPELL_LAUNCH;
                yield return this.PlayAnimAndWaitForLabel(animationName, "fx", StartIdle);
            }
        }
        // Cleared even when no animation played, so the next drag can start a warm-up.
        m_spellAnimationTrigger = null;
    }

    /// <summary>
    /// Loads only while SpellDefinition is still null; yielding the load keeps the caller waiting
    /// until it is done.
    /// </summary>
    private static IEnumerator CheckSpellDefinition(CardView card)
    {
        var cardDataAsset = card.TradingCard.CardDataAsset;
        var spellDefinition = cardDataAsset.SpellDefinition;
        if (null == spellDefinition)
        {
            yield return cardDataAsset.LoadModelDefinition();
        }
    }

    protected IEnumerator PlaySpellWarmUpAnimation(CardView card)
    {
        yield return CheckSpellDefinition(card);

        var cardDataAsset = card.TradingCard.CardDataAsset;
        var spellDefinition = cardDataAsset.SpellDefinition;
        if (null != spellDefinition)
        {
            var sameGod = cardDataAsset.Data.GodType == m_god;
            if (sameGod || spellDefinition.OtherGodsPlayDefaultAnimation)    
            {
                // The same choice as at launch: the god's own index for its own spells, the
                // default index otherwise.
                var animationIndex = sameGod ? spellDefinition.GodAnimationIndex : m_defaultSpellAnimationIndex;
                if (animationIndex > 0)
                {
                    var animationLoops = DoesSpellAnimationLoops(animationIndex);

                    var animationName = PREFIX_SPELL + animationIndex + SUFFIX_SPELL_WARMUP;
                    if ( animationLoops )
                    {
                        // For a looping index 3, warm-up spell3A is followed by loopspell3A
                        // started through StartAnim, which plays loopspell3A5 on the player's god.
                        var loopAnimationName = PREFIX_SPELL_LOOP + animationIndex + SUFFIX_SPELL_WARMUP;
                        this.PlayAnimAndWaitForCompletion(animationName, () => StartAnim(loopAnimationName, true));
                    }
                    else
                    {
                        this.PlayAnimAndWaitForCompletion(animationName, null);
                    }
                }
            }
        }
        // Resetting the handle lets PlaySpellAnimation stop waiting, while the trigger stays set
        // so the dragged card keeps control.
        m_spellAnimation = null;
    }

    protected IEnumerator PlaySpellWarmDownAnimation(CardView card)
    {
        yield return CheckSpellDefinition(card);

        var cardDataAsset = card.TradingCard.CardDataAsset;
        var spellDefinition = cardDataAsset.SpellDefinition;
        if (null != spellDefinition)
        {
            var sameGod = cardDataAsset.Data.GodType == m_god;
            if (sameGod)
            {
                var animationIndex = spellDefinition.GodAnimationIndex;
                if (animationIndex > 0)
                {
                    // Suffix B names the cancel variant, for example spell2B for index 2.
                    this.PlayAnimAndGotoIdle(PREFIX_SPELL + animationIndex + SUFFIX_SPELL_CANCEL);
                }
            }
            else if (spellDefinition.OtherGodsPlayDefaultAnimation)
            {
                var animationIndex = m_defaultSpellAnimationIndex;
                if (animationIndex > 0)
                {
                    this.PlayAnimAndGotoIdle(PREFIX_SPELL + animationIndex + SUFFIX_SPELL_CANCEL);
                }
            }
        }
        m_spellAnimationTrigger = null;
        m_spellAnimation = null;
    }

    public IEnumerator PlaySpawnAnimation()
    {
        // The pop animation starts at once. The spawn effect follows after m_spawnDelay seconds
        // and is placed under the god's parent.
        this.PlayAnimAndGotoIdle("pop");

        if ( null != m_spawnPrefab )
        {
            yield return new WaitForSeconds(m_spawnDelay);

            var spawnFxInstance = Instantiate(m_spawnPrefab);
            spawnFxInstance.transform.SetParent(transform.parent, false);
        }
    }

    protected void OnMouseEnter()
    {
        // Unity calls these mouse handlers through the collider, and the board is told which
        // target the pointer is over.
        OmgMain.Playground.Board.NotifyMouseEnter(this);
    }

    protected void OnMouseExit()
    {
        OmgMain.Playground.Board.NotifyMouseExit(this);
    }

    protected void OnMouseUpAsButton()
    {
        OnClick.SafeInvoke();
    }

    public CardTargetLocation GetCardTargetLocation()
    {
        // Builds a god target for this god's side.
        return new CardTargetGod ( FightSide );
    }

    /// <summary>
    /// Access to the current state of the object.
    /// </summary>
    public AnimatedObjectState currentAnimatedObjectState
    {
        get
        {
            return m_animatedObjectState;
        }
        set
        {
            m_animatedObjectState = value;
        }
    }

    public bool IsCurrentAnimationNamed(string name)
    {
        if (m_spriteRenderer != null) { return false; }

        // Uses the same side suffix as StartAnim: idle is compared as idle5 on the player's god
        // and idle1 on the opponent's.
        var animName = name + (IsMine ? "5" : "1");
        return m_clip.GetSymbolName() == animName;
    }

    public bool CurrentAnimationReachedLabel(string label)
    {
        return m_clip.AnimationReachedLabel(label);
    }

    public bool CurrentAnimationIsComplete()
    {
        return m_clip.AnimationIsComplete();
    }

    public bool StartIdle()
    {
        if (m_spriteRenderer != null) { return false; }

        // if does not have low preference ignore paused issue
        if (!PlayerPreferences.IsQualityLow)
        {
            return StartAnim("idle", true);
        }

        // if has one, pause new idle animation 
        if (StartAnim("idle", true))
        {
            // On low quality the idle is started and then paused at once, so the god does not
            // move.
            m_clip.MovieClip().pause();
            return true;
        }

        return false;
    }

    public bool StartAnim(string animationName, bool loop)
    {
        if (m_spriteRenderer != null) { return false; }

        if (null == m_clip)
        {
            Debug.LogWarning("Tried to start animation '" + animationName + "' on GodView named '" + name
                + "' but it's MovieClip is null.");
            return false;
        }

        // Each animation exists once per side: the player's god plays the name with 5 added and
        // the opponent the name with 1, for example idle5 or idle1.
        var animName = animationName + (IsMine ? "5" : "1");
        return m_clip.StartAnim(animName, loop);
    }

    public bool StopAnim()
    {
        // Unlike StartAnim, this has no sprite-mode check and needs only a clip.
        if (null == m_clip)
        {
            return false;
        }

        return m_clip.StopAnim();
    }

    public void SetSprite(Sprite sprite, bool isMine)
    {
        // For sprite mode. The sorting layer follows the isMine argument, not m_isMine.
        m_spriteRenderer.sprite = sprite;

        var matchPrefab = OmgMain.MatchPrefabsFactory;
        if (null != matchPrefab)
        {
            int orderInLayer = isMine ? matchPrefab.PlayerSortingLayerId : matchPrefab.OpponentSortingLayerId;
            m_spriteRenderer.sortingLayerID = orderInLayer;
            m_spriteRenderer.sortingLayerName = SortingLayer.IDToName(orderInLayer);
        }
    }

    /// <summary>
    /// Spell animation names are the prefix, the index and a suffix: A for warm-up, B for cancel, C
    /// for launch.
    /// </summary>
    public const string PREFIX_SPELL = "spell";
    public const string PREFIX_SPELL_LOOP = "loopspell";
    public const string SUFFIX_SPELL_WARMUP = "A";
    public const string SUFFIX_SPELL_CANCEL = "B";
    public const string SUFFIX_SPELL_LAUNCH = "C";

    private const float EMOTE_SCALE = 0.5f;

    /// <summary>
    /// Explicit interface member that exposes the component's own GameObject.
    /// </summary>
    GameObject AnimatedObject.gameObject
    {
        get { return gameObject; }
    }
}
