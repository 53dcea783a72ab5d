/*
 * Drives an on-screen card in Unity UI. It holds a card instance's displayed values (action,
 * attack, movement and life points, families, silence, description) and works out playability from
 * a fighter. It also manages tint, highlight, shadow, effect materials, front/back facing and
 * where the visual follows. Displayed values either go straight into the live
 * CardViewRttableDisplay or, when Rtt mode is on and in use, become render requests to
 * CardRttManager, which later hands a texture back through ApplyRttTexture. The m_isRttEnable,
 * m_isUsingRtt, m_isFrontRttVisible and m_waitingForRtt flags are shared by all these paths. Awake
 * must run before any tint or material override, because it snapshots the original colors and
 * materials that later tints multiply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Games.Summons;
using com.pelnerix.omg.data;
using Assets.Code.Game.Main;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(RectTransform)), ExecuteInEditMode]
public class CardView : MonoBehaviour
{
    [SerializeField] GameObject m_visual;
    [SerializeField] BoxCollider m_collider = null;

    [SerializeField] protected Image m_shadow;
    [SerializeField] protected Image m_highlight;
    [Space(5)]
    [SerializeField] GameObject m_front;
    [SerializeField] GameObject m_back;
    [Space(5)]
    [SerializeField] Image m_cardBack;
    [Space(5)]
    [SerializeField] CaracValueAnimator m_actionPointCaracAnimator;
    [Space(5)]
    [SerializeField] CardViewRttableDisplay m_rttableDisplay;

    public GameObject Visual
    {
        get { return m_visual; }
    }

    public GameObject Front
    {
        get { return m_front; }
    }

    public CardViewRttableDisplay RttableDisplay
    {
        get { return m_rttableDisplay; }
    }

    public Graphic CardBack
    {
        get { return m_cardBack; }
    }

    public Image HighlightImage
    {
        get { return m_highlight; }
    }

    public Graphic Background
    {
        get { return m_rttableDisplay.Background; }
    }
    public Graphic Illustration
    {
        get { return m_rttableDisplay.Illustration; }
    }
    public Graphic Shadow
    {
        get { return m_rttableDisplay.Shadow; }
    }
    public Graphic RarityGem
    {
        get { return m_rttableDisplay.RarityGem; }
    }

    public Text DescriptionText
    {
        get { return m_rttableDisplay.Description; }
    }

    public Text FamilyText
    {
        get { return m_rttableDisplay.Family; }
    }

    public Text NameText
    {
        get { return m_rttableDisplay.Name; }
    }

    public UISpriteTextRenderer ActionPoint
    {
        get { return m_rttableDisplay.ActionPoint; }
    }

    public UISpriteTextRenderer MovementPoint
    {
        get { return m_rttableDisplay.MovementPoint; }
    }

    public UISpriteTextRenderer HealthPoint
    {
        get { return m_rttableDisplay.HealthPoint; }
    }

    public UISpriteTextRenderer AttackPoint
    {
        get { return m_rttableDisplay.AttackPoint; }
    }

    public string Description { get { return m_description; } }
    public int Ap { get { return m_ap; } }
    public int At { get { return m_at; } }
    public int Mp { get { return m_mp; } }
    public int Hp { get { return m_hp; } }
    public bool IsSilenced { get { return m_isSilenced; } }

    public List<SummonFamily> Families
    {
        get { return m_families; }
    }

    /// <summary>
    /// Cached displayed values start at -1; SetCardInstance and the Set*Points methods overwrite
    /// them, and the live display and Rtt re-renders read them back through UpdateRttableVisual.
    /// </summary>
    int m_ap = -1;
    int m_at= -1;
    int m_mp= -1;
    int m_hp= -1;
    List<SummonFamily> m_families = new List<SummonFamily>();

    public Color Color { get { return m_color; } }
    public float HighlightAlpha { get { return m_highlight.color.a; } }

    public bool IsPreviewedStayUp { get { return m_isPreviewed; } }

    public void SetPreviewedStayUp(bool enabled)
    {
        m_isPreviewed = enabled;
    }

    /// <summary>
    /// Runtime-only flags set by callers; this class stores them but never reads them.
    /// </summary>
    [NonSerialized] public bool IsBeingPlayed;

    [NonSerialized] public bool IsInMovementAnimation;

    public BoxCollider Collider { get { return m_collider; } }

    /// <summary>
    /// Easing used by TweenHighlightAlpha; the default eases from 0 to 1 over a normalized 0..1
    /// time.
    /// </summary>
    [SerializeField] private AnimationCurve m_highlightFading = AnimationCurve.EaseInOut(0, 0, 1, 1);
    private bool m_highlightEnabled = true;

    protected CardInstance m_card;
    protected TradingCardAsset m_tradingCard;
    protected WithCardInstance m_cardReprensentation;

    public CardInstance CardInstance { get { return m_card; } }

    public CardInstanceId CardInstanceId { get { return m_card.Id; } }

    public TradingCardAsset TradingCard { get { return m_tradingCard; } }

    private Color m_color = Color.white;

    private Canvas m_canvas;

    private Vector3 m_originalVisualPosition;
    private Vector3 m_snappedPosition;
    private bool m_snapped;
    /// <summary>
    /// World position that LateUpdate copies onto m_visual every frame while m_isFollowPosition is
    /// true.
    /// </summary>
    private Vector3 m_followPosition;
    private bool m_isFollowPosition;
    private Camera m_camera;
    private int m_lastLayer;

    /// <summary>
    /// Set by MarkForRemoval and cleared by CancelRemovalMark; while set, Usable is false even if
    /// the card is Playable.
    /// </summary>
    private bool m_removedFromHand;

    private bool m_enoughActionPoints;
    private bool m_canPaySecondaryCost;
    private bool m_castRestriction;
    private bool m_forceDisable;

    private bool m_highlighted;

    /// <summary>
    /// Starts empty so the tint and material loops do nothing until SetupGraphics fills it in
    /// Awake.
    /// </summary>
    private GraphicColor[] m_graphicsModifiers = new GraphicColor[0];
    private Material m_material;
    private string m_description;
    private bool m_isSilenced;

    public float ZPosition;

    private bool m_isPreviewed;

    public Vector3 OriginalVisualPosition { get { return m_originalVisualPosition; } }
    public bool IsFollowPosition { get { return m_isFollowPosition; } set { m_isFollowPosition = value; } }
    public bool Snapped { get { return m_snapped; } set { m_snapped = value; } }
    /// <summary>
    /// Setting the snapped position also moves the follow target, shifted by GetFollowPosition's
    /// half-width offset.
    /// </summary>
    public Vector3 SnappedPosition { get { return m_snappedPosition; } set { m_snappedPosition = value; SetFollowPosition(GetFollowPosition(value)); } }

    public bool EnoughActionPoints { get { return m_enoughActionPoints; } }
    public bool CanPaySecondaryCost { get { return m_canPaySecondaryCost; } }
    public bool IsCastRestricted { get { return m_castRestriction; } }

    /// <summary>
    /// Write-only; every assignment re-evaluates the highlight because Usable depends on this flag.
    /// </summary>
    public bool ForceDisable { set { m_forceDisable = value; RefreshHighlight(); } }

    /// <summary>
    /// All three fighter-derived conditions must hold; after RefreshActionPoints(null, ...) this is
    /// always false.
    /// </summary>
    public virtual bool Playable { get { return m_enoughActionPoints && m_canPaySecondaryCost && !m_castRestriction; } }

    public bool Usable { get { return Playable && !m_forceDisable && !m_removedFromHand; } }

    #region Unity lifecycle
    [UsedImplicitly]
    protected void Awake()
    {
        // Falls back to the first BoxCollider found in children when none was assigned in the
        // inspector.
        if (m_collider == null)
            m_collider = GetComponentInChildren<BoxCollider>();

        // Snapshot taken before anything moves the visual; exposed read-only through
        // OriginalVisualPosition.
        m_originalVisualPosition = m_visual.transform.localPosition;
        SetFollowPosition(transform.position);

        // Must precede any tint or material override, since those walk the modifier array built
        // here.
        SetupGraphics();

        // The highlight and shadow start as mutual opposites: a visible highlight (alpha above
        // epsilon) hides the shadow; UpdateShadowColor keeps this rule afterwards.
        m_highlight.gameObject.SetActive(m_highlight.color.a > float.Epsilon);
        m_shadow.gameObject.SetActive(m_highlight.color.a < float.Epsilon);

        // Registration with the manager is skipped when no manager exists or the card has no
        // rttable display; OnDestroy mirrors this condition.
        if (CardRttManager.Instance != null && m_rttableDisplay != null)
            CardRttManager.Instance.AddCreatedCard(this);
    }

    [UsedImplicitly]
    protected void OnDestroy()
    {
        if (CardRttManager.Instance != null && m_rttableDisplay != null)
            CardRttManager.Instance.RemoveDestroyedCard(this);
    }

    /// <summary>
    /// Enabling or disabling the object changes whether the front is active in hierarchy, which may
    /// add the card to or remove it from the render queue.
    /// </summary>
    [UsedImplicitly]
    private void OnEnable()
    {
        UpdateRttFrontVisibility();
    }

    [UsedImplicitly]
    private void OnDisable()
    {
        UpdateRttFrontVisibility();
    }

    [UsedImplicitly]
    public void LateUpdate()
    {
        // Applied in LateUpdate so the follow position wins over any movement done during Update.
        if (m_isFollowPosition)
            m_visual.transform.position = m_followPosition;

        // CheckLayerChanged must run first: it sets m_camera, which UpdateBackOrFront
        // dereferences. Clearing hasChanged afterwards limits this work to frames where the
        // transform moved.
        if (transform.hasChanged)
        {
            CheckLayerChanged();
            UpdateBackOrFront();
            transform.hasChanged = false;
        }
    }
    #endregion

    #region setter

    /// <summary>
    /// Returns without touching any state when the card has no trading card asset, so the view
    /// keeps showing the previous card. Action points are refreshed before the description is
    /// parsed, and summon stats are taken from a SummonController representation when one is given,
    /// otherwise from the base card data. For non-summon cards m_hp, m_at, m_mp, m_families and
    /// m_isSilenced keep their previous values.
    /// </summary>
    public virtual void SetCardInstance(CardInstance card, Fighter fighter = null, WithCardInstance withCardInstance = null)
    {
        TradingCardAsset tradingCard = card.TradingCard;
        if (null == tradingCard)
            return;

        m_card = card;
        m_tradingCard = tradingCard;
        m_cardReprensentation = withCardInstance;
        RefreshActionPoints(fighter, false);
        
        string description = i18n.DisplayedDescription(tradingCard);
        m_description = CardViewHelper.ParseCardDescription(description, m_card, fighter, withCardInstance);

        if (m_tradingCard.CardType == CardType.Summon)
        {
            var summonCard = (SummonCardData) tradingCard.CardData;
            m_hp = summonCard.Life;
            m_at = summonCard.Attack;

            var summonController = m_cardReprensentation as SummonController;
            if (null != summonController)
            {
                m_mp = summonController.MovementPoints;
                m_families = summonController.Families;
                m_isSilenced = summonController.IsSilenced;
            }
            else
            {
                m_mp = summonCard.MovementPoint;
                m_families = summonCard.Families;
                m_isSilenced = false;
            }
        }

        // Without Rtt mode the live display is filled directly; with it, UpdateUseRttState
        // re-evaluates Rtt use and, because the reason is CardInstanceChanged, queues a fresh
        // render even when the use state does not change.
        if (!m_isRttEnable)
            UpdateRttableVisual();
        else
            UpdateUseRttState(RttReason.CardInstanceChanged);
    }

    /// <summary>
    /// Pushes every cached value into the live display through the Set* methods. Those write to the
    /// display only while m_isUsingRtt is false, so callers clear that flag first when they want
    /// live visuals.
    /// </summary>
    private void UpdateRttableVisual()
    {
        if (m_card == null || m_card.TradingCard == null || !GameSingleton.HasInstance)
            return;

        TradingCardAsset tradingCardAsset = m_card.TradingCard;
        CardData cardData = tradingCardAsset.CardData;

        DeckConfiguration config = OmgMain.DeckConfiguration;

        m_rttableDisplay.Name.text = i18n.DisplayedName(tradingCardAsset);
        m_rttableDisplay.Description.text = m_description;
        m_rttableDisplay.SetIllustrationSprite(tradingCardAsset.LoadIllustrationImmediate());
        m_rttableDisplay.SetCardRarity(cardData.Rarity, cardData.GodType);

        SetActionPoints(m_ap, cardData);

        switch (tradingCardAsset.CardType)
        {
            case CardType.Summon:
                {
                    SummonCardData summonData = (SummonCardData) cardData;

                    SetLifePoints(m_hp, summonData);
                    SetAttackPoints(m_at, summonData);
                    SetMovementPoints(m_mp, summonData);
                    SetFamilies(m_families);
                    SetSilenced(m_isSilenced);

                    // Infinite-rarity summons take their front sprite and background material from
                    // the evolutive rank. Every other summon uses the summon front and the default
                    // UI material, which also undoes a rank material left by a previously shown
                    // card.
                    bool isEvolutive = (cardData.Rarity == CardRarity.Infinite);
                    int evolutiveCardRank = isEvolutive ? GetEvolutiveCardRank(tradingCardAsset.Id) : -1;
                    
                    Sprite frontSprite = isEvolutive ? config.GetInfiniteCardFront(evolutiveCardRank) : config.GetSummonCardFront(summonData);
                    m_rttableDisplay.SetBackgroundFrontSprite(frontSprite);

                    Material backGroundMaterial = isEvolutive ? GetBackGroundMaterial(evolutiveCardRank) : Graphic.defaultGraphicMaterial;
                    OverrideGraphicMaterial(m_rttableDisplay.Background, backGroundMaterial);

                    // Falls back to the default UI material when the asset has no infinite
                    // material, so the illustration never keeps a stale override.
                    Material illustrationMaterial = tradingCardAsset.LoadInfiniteMaterialImmediate() ?? Graphic.defaultGraphicMaterial;
                    OverrideGraphicMaterial(m_rttableDisplay.Illustration, illustrationMaterial);
                }
                break;
            // Spell and Aoe cards only change the background front sprite; other card types leave
            // the display untouched beyond the common fields above.
            case CardType.Spell:
            case CardType.Aoe:
                Sprite sprite = config.GetCardFront(cardData.GodType);
                m_rttableDisplay.SetBackgroundFrontSprite(sprite);
                break;
        }
    }

    /// <summary>
    /// The same pattern is used by all the Set* methods below: cache the value, then either write
    /// it to the live display and re-apply the card tint over the color the display just set, or,
    /// while the Rtt texture is in use, request a re-render.
    /// </summary>
    public void SetMovementPoints(int value, SummonCardData cardData)
    {
        m_mp = value;
        if (!m_isUsingRtt)
        {
            m_rttableDisplay.SetMovementPoints(value, cardData);
            OverrideGraphicColor(m_rttableDisplay.MovementPoint);
        }
        else
            PrepareForRtt(RttReason.VisualPropertyChanged);
    }

    public void SetLifePoints(int value, SummonCardData cardData)
    {
        m_hp = value;
        if (!m_isUsingRtt)
        {
            m_rttableDisplay.SetLifePoints(value, cardData);
            OverrideGraphicColor(m_rttableDisplay.HealthPoint);
        }
        else
            PrepareForRtt(RttReason.VisualPropertyChanged);
    }

    public void SetAttackPoints(int value, SummonCardData cardData)
    {
        m_at = value;
        if (!m_isUsingRtt)
        {
            m_rttableDisplay.SetAttackPoints(value, cardData);
            OverrideGraphicColor(m_rttableDisplay.AttackPoint);
        }
        else
            PrepareForRtt(RttReason.VisualPropertyChanged);
    }

    public void SetActionPoints(int value, CardData cardData)
    {
        m_ap = value;
        if (!m_isUsingRtt)
        {
            m_rttableDisplay.SetActionPoints(value, cardData);
            OverrideGraphicColor(m_rttableDisplay.ActionPoint);
        }
        else
            PrepareForRtt(RttReason.VisualPropertyChanged);
    }

    private void SetFamilies(List<SummonFamily> families)
    {
        m_families = families;
        if (!m_isUsingRtt)
            m_rttableDisplay.SetFamilies(families);
        else
            PrepareForRtt(RttReason.VisualPropertyChanged);
    }

    public void SetSilenced(bool value)
    {
        m_isSilenced = value;
        if (!m_isUsingRtt)
            m_rttableDisplay.SetSilenced(value);
        else
            PrepareForRtt(RttReason.VisualPropertyChanged);
    }

    /// <summary>
    /// Returns -1 and logs an error when no evolutive card or matching level exists. Otherwise it
    /// groups levels in threes: level 1 to 3 gives rank 1, 4 to 6 gives rank 2, 7 to 9 gives rank
    /// 3.
    /// </summary>
    public static int GetEvolutiveCardRank(TradingCardId tradingCardId)
    {
        EvolutiveCardAsset evolutiveCard = GameSingleton.Instance.GetEvolutiveCardByTradingCard(tradingCardId);
        if (evolutiveCard == null)
        {
            Debug.LogError("CardView: EvolutiveCard not found for TradingCardId " + tradingCardId);
            return -1;
        }

        EvolutiveCardData evolutiveCardData = evolutiveCard.Data;

        EvolutiveCardLevelData levelData =
            evolutiveCardData.Levels.FirstOrDefault(l => l.RelatedTradingCardId == tradingCardId);
        if (levelData == null)
        {
            Debug.LogError("CardView: Level not found in evolutive card " + evolutiveCardData.Id +
                           " for TradingCardId " + tradingCardId);
            return -1;
        }

        return (int) Math.Ceiling(levelData.Level/3.0);
    }

    /// <summary>
    /// Only ranks 1, 2 and 3 have materials. Any other rank, including -1 from
    /// GetEvolutiveCardRank, logs an error and returns null.
    /// </summary>
    private Material GetBackGroundMaterial(int evolutiveCardRank)
    {
        switch (evolutiveCardRank)
        {
            case 1:
                return OmgMain.PrefabFactory.MaterialInfinite1;
                case 2:
                return OmgMain.PrefabFactory.MaterialInfinite2;
                case 3:
                return OmgMain.PrefabFactory.MaterialInfinite3;
                default:
                Debug.LogError("EvolutiveRank not handled " + evolutiveCardRank);
                break;
        }

        return null;
    }
    #endregion

    #region refresh
    /// <summary>
    /// With a fighter, the cost is clamped to at least 0 and the three playability flags are read
    /// from the fighter, and the displayed action points change only when the cost differs from the
    /// cached m_ap. Without a fighter, the base CostAP is shown and all flags are cleared, which
    /// makes Playable false.
    /// </summary>
    public void RefreshActionPoints(Fighter fighter, bool animate)
    {
        animate = false;
        if (fighter != null)
        {
            int cost = Math.Max(0, fighter.GetActionPointCostFor(m_card));
            m_enoughActionPoints = fighter.HasAtLeastActionPoint(cost);
            m_canPaySecondaryCost = fighter.CanPaySecondaryCostfor(m_card);
            m_castRestriction = fighter.HasRestrictionsFor(m_card);
            if (cost != m_ap)
            {
                if (animate && null != m_actionPointCaracAnimator && gameObject.activeSelf)
                {
                    StartCoroutine(m_actionPointCaracAnimator.Animate(() => SetActionPoints(cost, CardInstance.TradingCard.CardData)));
                }
                else
                    SetActionPoints(cost, CardInstance.TradingCard.CardData);
            }
        }
        else
        {
            if (null != m_tradingCard)
                SetActionPoints(m_tradingCard.CardData.CostAP, CardInstance.TradingCard.CardData);
            m_enoughActionPoints = false;
            m_canPaySecondaryCost = false;
            m_castRestriction = false;
        }
    }

    /// <summary>
    /// Updates only the secondary-cost flag; it does not refresh the highlight or any display.
    /// </summary>
    public void RefreshSecondaryCosts(Fighter fighter)
    {
        m_canPaySecondaryCost = fighter.CanPaySecondaryCostfor(m_card);
    }

    /// <summary>
    /// Re-parses the description for the given fighter and updates the display only when the text
    /// changed (ordinal comparison), which avoids needless re-renders in Rtt mode.
    /// </summary>
    public void RefreshDamageBoost(Fighter fighter)
    {
        var tradingCardDescription = i18n.DisplayedDescription(m_card.TradingCard);
        var description = CardViewHelper.ParseCardDescription(
            tradingCardDescription,
            m_card,
            fighter,
            m_cardReprensentation
        );

        if (!m_description.Equals(description, StringComparison.Ordinal))
        {
            m_description = description;

            if (!m_isUsingRtt)
            {
                m_rttableDisplay.SetDescription(description);
                OverrideGraphicColor(m_rttableDisplay.MovementPoint);
            }
            else
                PrepareForRtt(RttReason.VisualPropertyChanged);
        }
    }

    public void MarkForRemoval()
    {
        m_removedFromHand = true;
    }

    public void CancelRemovalMark()
    {
        m_removedFromHand = false;
    }

    /// <summary>
    /// The front is shown when the camera's forward and the card's forward point the same way (dot
    /// product at least 0), and the back otherwise. Visibility is then re-checked for Rtt because
    /// the front's active state may have changed.
    /// </summary>
    private void UpdateBackOrFront()
    {
        float dot = Vector3.Dot(m_camera.transform.forward, gameObject.transform.forward);
        var backface = dot >= 0;
        m_front.SetActive(backface);
        m_back.SetActive(!backface);

        UpdateRttFrontVisibility();
    }
    #endregion

    #region Cardback

    /// <summary>
    /// Logs and returns when no card back image is assigned.
    /// </summary>
    public void SetCardBack(CardBackAsset backAsset)
    {
        if (m_cardBack == null)
        {
            Debug.LogError("m_cardBack is null");
            return;
        }
        m_cardBack.sprite = backAsset.BackSprite;
    }

    /// <summary>
    /// Coroutine: when the back is not showing the sprite is swapped at once. Otherwise the visual
    /// turns to 90 degrees on Y over 0.3s, the sprite is swapped while the card is edge-on, and the
    /// visual turns on to 180 degrees over another 0.3s. Each wait polls the tween once per frame.
    /// </summary>
    public IEnumerator ChangeCardBack(CardBackAsset backAsset)
    {
        if (!m_back.activeSelf)
        {
            SetCardBack(backAsset);
            yield break;
        }

        var tweenId = LeanTween.rotateY(m_visual.gameObject, 90f, 0.3f).setEase(LeanTweenType.easeInCubic).id;
        do { yield return null; } while (LeanTween.isTweening(tweenId));

        SetCardBack(backAsset);

        tweenId = LeanTween.rotateY(m_visual.gameObject, 180f, 0.3f).setEase(LeanTweenType.easeOutCubic).id;
        do { yield return null; } while (LeanTween.isTweening(tweenId));
    }

    #endregion

    #region follow

    public void SetFollowPosition(Vector3 pos)
    {
        m_followPosition = pos;
    }

    /// <summary>
    /// Converts with Camera.main, not the layer camera in m_camera; the z then comes from the card
    /// itself in the world-space overload.
    /// </summary>
    public Vector3 GetFollowPosition(Vector2 screenPosition)
    {
        Vector3 pos = Camera.main.ScreenToWorldPoint(screenPosition);
        return GetFollowPosition(pos);
    }
    /// <summary>
    /// Keeps the card's own z and shifts the point right by half the visual's width, converted
    /// through TransformVector so the visual's rotation and scale apply. For example, a width of
    /// 200 at a uniform scale of 0.01 gives an offset of one world unit.
    /// </summary>
    public Vector3 GetFollowPosition(Vector3 worldPosition)
    {
        worldPosition.z = transform.position.z;

        RectTransform visualRect = (RectTransform) m_visual.transform;
        Vector3 posOffset = Vector3.right * 0.5f * visualRect.rect.width;
        posOffset = visualRect.TransformVector(posOffset);

        return worldPosition + posOffset;
    }

    /// <summary>
    /// m_lastLayer starts at 0, so a card on layer 0 still fetches a camera the first time because
    /// m_camera is null.
    /// </summary>
    private void CheckLayerChanged()
    {
        if (gameObject.layer == m_lastLayer && m_camera != null)
            return;

        m_lastLayer = gameObject.layer;
        m_camera = GameSingleton.GetCameraForLayer(gameObject);
    }
    #endregion

    #region sortingLayer

    /// <summary>
    /// Adds a Canvas the first time and reuses it afterwards; overrideSorting lets this card sort
    /// on its own layer independently of its parent canvas.
    /// </summary>
    public void OverrideSortingLayer(int layerId)
    {
        if (m_canvas == null)
        {
            m_canvas = gameObject.AddComponent<Canvas>();
        }
        m_canvas.overrideSorting = true;
        m_canvas.sortingLayerID = layerId;
    }

    /// <summary>
    /// DestroyImmediate removes the Canvas within the same frame, so the card returns to its
    /// parent's sorting at once.
    /// </summary>
    public void RestoreSortingLayer()
    {
        if (m_canvas != null)
        {
            DestroyImmediate(m_canvas);
            m_canvas = null;
        }
    }
    #endregion

    #region highlight

    /// <summary>
    /// Acts only on a change of the flag; enabling shows the highlight only if the card is
    /// currently Usable.
    /// </summary>
    public void SetHighlightEnabled(bool value)
    {
        if (value != m_highlightEnabled)
        {
            m_highlightEnabled = value;
            if (value)
            {
                Highlight(Usable);
            }
            else
            {
                Highlight(false);
            }
        }
    }

    public void RefreshHighlight()
    {
        Highlight(m_highlightEnabled && Usable);
    }
    
    /// <summary>
    /// Skips when the state is unchanged, so repeated refreshes do not restart the fade. The 0.1s
    /// tween is started without cancelling one already running.
    /// </summary>
    private void Highlight(bool highlighted)
    {
        if (highlighted == m_highlighted)
            return;

        m_highlighted = highlighted;

        var newAlpha = highlighted ? 1f : 0f;
        TweenHighlightAlpha(newAlpha, 0.10f, cancelation: false);
    }

    /// <summary>
    /// Tweens from the highlight's current alpha to the target; by default earlier tweens on the
    /// highlight are cancelled first without firing their completion callbacks.
    /// </summary>
    public void TweenHighlightAlpha(float value, float duration, bool cancelation = true)
    {
        if (cancelation)
            LeanTween.cancel(m_highlight.gameObject, callOnComplete: false);

        LeanTween.value(
            m_highlight.gameObject,
            m_highlight.color.a,
            value,
            duration
        ).setEase(m_highlightFading)
         .setOnUpdate(SetHighlightAlpha);
    }

    /// <summary>
    /// Each tween step passes the alpha to the highlight image and deactivates it once alpha is
    /// effectively zero. It then recomputes the shadow, which fades in as the highlight fades out.
    /// </summary>
    public void SetHighlightAlpha(float alpha)
    {
        m_highlight.WithAlpha(alpha);
        m_highlight.gameObject.SetActive(Math.Abs(alpha) > float.Epsilon);
        UpdateShadowColor();
    }
    #endregion

    #region collider
    public void EnableCollider(bool enable)
    {
        m_collider.gameObject.SetActive(enable);
    }
    #endregion

    #region graphic and color

    public bool HasMatEffect { get { return m_material != null; } }

    /// <summary>
    /// Per-graphic snapshot: the original color and material are what tints multiply and what
    /// removing an effect material restores.
    /// </summary>
    private struct GraphicColor
    {
        public Graphic graphic;
        public Color originalColor;
        public Material originalMaterial;
        public bool allowMaterialEffect;

        /// <summary>
        /// Component-wise product, so a tint never brightens the original. For example, an original
        /// (1, 0.5, 0.5, 1) under a tint (1, 1, 1, 0.5) gives (1, 0.5, 0.5, 0.5).
        /// </summary>
        public void setTint(Color color)
        {
            graphic.color = originalColor * color;
        }
    }

    /// <summary>
    /// Collects every child Graphic, including inactive ones, except the highlight and shadow
    /// objects. The highlight therefore never gets the card tint, and the shadow gets a separate
    /// modifier that refuses effect materials.
    /// </summary>
    private void SetupGraphics()
    {
        Graphic[] graphics = GetComponentsInChildren<Graphic>(true);
        int len = graphics.Length;
        List<GraphicColor> graphicsModifiers = new List<GraphicColor>(len);

        for (int i = 0; i < len; i++)
        {
            Graphic graphic = graphics[i];

            if (graphic.gameObject != m_highlight.gameObject && graphic.gameObject != m_shadow.gameObject)
            {
                graphicsModifiers.Add(CreateGraphicModifier(graphic, allowMaterialEffect: true));
            }
        }

        m_graphicsModifiers = graphicsModifiers.ToArray();
        m_shadowGraphicModifier = CreateGraphicModifier(m_shadow, allowMaterialEffect: false);
    }

    private GraphicColor CreateGraphicModifier(Graphic graphic, bool allowMaterialEffect)
    {
        GraphicColor graphicModifier;
        graphicModifier.graphic = graphic;
        graphicModifier.originalColor = graphic.color;
        graphicModifier.originalMaterial = graphic.material;
        graphicModifier.allowMaterialEffect = allowMaterialEffect;

        return graphicModifier;
    }
    
    /// <summary>
    /// The display setters may rewrite a graphic's color, so that color becomes the new original
    /// before the current card tint is multiplied back on.
    /// </summary>
    private void OverrideGraphicColor(Graphic graphic)
    {
        for (int i = 0, len = m_graphicsModifiers.Length; i < len; ++i)
        {
            if (m_graphicsModifiers[i].graphic == graphic)
            {
                m_graphicsModifiers[i].originalColor = graphic.color;
                m_graphicsModifiers[i].setTint(m_color);
            }
        }
    }

    /// <summary>
    /// The material becomes the one restored by ApplyEffectMaterial(null). It is applied at once
    /// only while no effect material is active, so an active effect is not overwritten.
    /// </summary>
    private void OverrideGraphicMaterial(Graphic graphic, Material mat)
    {
        for (int i = 0, len = m_graphicsModifiers.Length; i < len; ++i)
        {
            if (m_graphicsModifiers[i].graphic == graphic)
            {
                m_graphicsModifiers[i].originalMaterial = mat;
                if (!HasMatEffect)
                    m_graphicsModifiers[i].graphic.material = mat;
            }
        }
    }

    /// <summary>
    /// Changes only the alpha of the current card tint, keeping its RGB.
    /// </summary>
    public void SetAlpha(float value)
    {
        var c = m_color;
        c.a = value;
        SetColor(c);
    }

    /// <summary>
    /// No work when the color is unchanged. Otherwise every snapshot graphic is re-tinted, the
    /// shadow is recomputed, and in Rtt mode the rendered image gets the same color.
    /// </summary>
    public void SetColor(Color value)
    {
        if (m_color == value)
            return;

        m_color = value;

        for (int i = 0; i < m_graphicsModifiers.Length; i++)
        {
            m_graphicsModifiers[i].setTint(m_color);
        }

        UpdateShadowColor();

        if (m_isRttEnable)
            m_rttRenderImage.color = value;
    }

    private GraphicColor m_shadowGraphicModifier;

    /// <summary>
    /// For example, a card alpha of 1 with highlight alpha 0.25 gives a shadow alpha of 0.75; a
    /// fully highlighted card gives 0 and the shadow object is deactivated.
    /// </summary>
    private void UpdateShadowColor()
    {
        // when card highlighted => no shadow
        float alpha = m_color.a * (1f - m_highlight.color.a);
        m_shadowGraphicModifier.setTint(new Color(1f, 1f, 1f, alpha));
        m_shadow.gameObject.SetActive(Math.Abs(alpha) > float.Epsilon);
    }

    /// <summary>
    /// The Rtt use state is re-evaluated before materials are swapped, because CanUseRtt depends on
    /// HasMatEffect. Passing null restores each graphic's snapshot material. Otherwise Text
    /// graphics get textMatVariant when one is given and the rest get mat; only modifiers that
    /// allow material effects are touched.
    /// </summary>
    public void ApplyEffectMaterial(Material mat, Material textMatVariant = null)
    {
        if (m_material == mat)
            return;

        m_material = mat;

        UpdateUseRttState(RttReason.MaterialChanged);

        if (m_material == null)
        {
            for (int i = 0; i < m_graphicsModifiers.Length; i++)
            {
                if (m_graphicsModifiers[i].allowMaterialEffect)
                    m_graphicsModifiers[i].graphic.material = m_graphicsModifiers[i].originalMaterial;
            }
        }
        else
        {
            for (int i = 0; i < m_graphicsModifiers.Length; i++)
            {
                if (m_graphicsModifiers[i].allowMaterialEffect)
                {
                    if (m_graphicsModifiers[i].graphic is Text && textMatVariant != null)
                        m_graphicsModifiers[i].graphic.material = textMatVariant;
                    else
                        m_graphicsModifiers[i].graphic.material = m_material;
                }
            }
        }

        if (m_isRttEnable)
            m_rttRenderImage.material = (m_material == null) ? Graphic.defaultGraphicMaterial : m_material; 
    }

    #endregion

    #region Rtt Management

    private bool m_isRttEnable;
    private bool m_isUsingRtt;
    private bool m_isFrontRttVisible;

    private RawImage m_rttRenderImage;
    private CanvasGroup m_rttFrontCanvasGroup;

    /// <summary>
    /// Reason recorded while the card sits in the manager's render queue; None means no render is
    /// pending.
    /// </summary>
    private RttReason m_waitingForRtt;

    public enum RttReason
    {
        None,
        ModeChanged,
        CardInstanceChanged,
        VisualPropertyChanged,
        VisibilityChanged,
        MaterialChanged
    }

    private float m_rttFadeDuration = 0.2f;
    public float RttFadeDuration { set { m_rttFadeDuration = value; } }

    public bool IsUsingRtt { get { return m_isUsingRtt; } }
    public bool IsFrontRttVisible { get { return m_isFrontRttVisible; } }
    public RawImage RttRenderImage { get { return m_rttRenderImage; } }
    public RenderTexture Rtt { get { return m_rttRenderImage == null ? null : (RenderTexture) m_rttRenderImage.texture; } }

    /// <summary>
    /// Enabling creates a non-raycast RawImage named "Rtt" beside the rttable display, centred on
    /// the display's child bounds, plus a CanvasGroup on the front used for fading. It then shows
    /// either that image or the live display depending on CanUseRtt. Disabling leaves the queue,
    /// resets the flags, restores and refreshes the live display, and destroys both added
    /// components after resetting the front's alpha to 1.
    /// </summary>
    public void SetRttEnable(bool value)
    {
        if (m_isRttEnable == value)
            return;

        m_isRttEnable = value;

        if (value)
        {
            m_rttRenderImage = new GameObject("Rtt").AddComponent<RawImage>();
            m_rttRenderImage.raycastTarget = false;
            RectTransform rttRenderImageTransform = m_rttRenderImage.gameObject.GetOrAddComponent<RectTransform>();
            rttRenderImageTransform.SetParent(m_rttableDisplay.transform.parent, false);
            m_rttRenderImage.gameObject.SetActive(false);

            Bounds rttableDisplayBounds = (m_rttableDisplay.transform as RectTransform).getChildrenLocalBounds();
            rttRenderImageTransform.localPosition = m_rttableDisplay.transform.localPosition + rttableDisplayBounds.center;

            m_rttFrontCanvasGroup = m_front.AddComponent<CanvasGroup>();
            m_rttRenderImage.material = (m_material == null) ? Graphic.defaultGraphicMaterial : m_material;
            m_rttRenderImage.color = m_color;
            m_isUsingRtt = CanUseRtt();
            m_isFrontRttVisible = m_front.activeInHierarchy;
            m_waitingForRtt = RttReason.None;
            m_rttRenderImage.gameObject.SetActive(m_isUsingRtt);
            m_rttableDisplay.gameObject.SetActive(!m_isUsingRtt);
            if (m_isFrontRttVisible)
                PrepareForRtt(RttReason.ModeChanged);
        }
        else
        {
            // m_isUsingRtt is cleared before UpdateRttableVisual so its setters write to the live
            // display instead of queueing renders.
            RemoveFromRtt(RttReason.ModeChanged);

            m_isFrontRttVisible = false;
            m_isUsingRtt = false;
            m_waitingForRtt = RttReason.None;
            m_rttableDisplay.gameObject.SetActive(true);
            UpdateRttableVisual();

            if (m_rttRenderImage != null)
            {
                Destroy(m_rttRenderImage.gameObject);
                m_rttRenderImage = null;
            }

            if (m_rttFrontCanvasGroup != null)
            {
                LeanTween.cancel(m_rttFrontCanvasGroup.gameObject);
                m_rttFrontCanvasGroup.alpha = 1;
                Destroy(m_rttFrontCanvasGroup);
                m_rttFrontCanvasGroup = null;
            }
        }
    }

    /// <summary>
    /// Called from OnEnable, OnDisable and UpdateBackOrFront; it acts only when the front's
    /// active-in-hierarchy state differs from the last recorded one.
    /// </summary>
    private void UpdateRttFrontVisibility()
    {
        if (!m_isRttEnable)
            return;

        bool isVisible = m_front.gameObject.activeInHierarchy;
        if (isVisible == m_isFrontRttVisible)
            return;

        m_isFrontRttVisible = isVisible;
        if (!m_isFrontRttVisible)
            RemoveFromRtt(RttReason.VisibilityChanged);
        else
            PrepareForRtt(RttReason.VisibilityChanged);
    }

    /// <summary>
    /// When the result of CanUseRtt flips, the card leaves the queue if Rtt is no longer usable,
    /// and then queues again if the front is visible. ApplyRttTexture thus receives a callback
    /// either to show the texture or to switch back to the live display.
    /// </summary>
    public void UpdateUseRttState(RttReason reason)
    {
        if (!m_isRttEnable)
            return;

        bool change = CanUseRtt();

        if (change != m_isUsingRtt)
        {
            m_isUsingRtt = change;
            if (!m_isUsingRtt)
                RemoveFromRtt(reason);

            if (m_isFrontRttVisible)
                PrepareForRtt(reason);
        }
        else if (reason == RttReason.CardInstanceChanged && m_isFrontRttVisible)
        {
            PrepareForRtt(reason);
        }
    }

    /// <summary>
    /// The first request is stored only if the manager accepts it into the queue; with no manager
    /// nothing is recorded. A later request replaces a pending VisualPropertyChanged or
    /// MaterialChanged but never a pending ModeChanged, CardInstanceChanged or VisibilityChanged.
    /// Only those three reasons hide the front (alpha 0) until ApplyRttTexture fades it back in.
    /// </summary>
    private void PrepareForRtt(RttReason reason)
    {
        if (!m_isRttEnable || !m_isFrontRttVisible || m_tradingCard == null)
            return;

        if (m_waitingForRtt == RttReason.None)
        {
            bool isInQueue = false;
            if (CardRttManager.Instance != null)
                isInQueue = CardRttManager.Instance.AddToRenderQueue(this);

            if (isInQueue)
                m_waitingForRtt = reason;
            else
                return;
        }
        else
        {
            // can display VisualPropertyChanged or MaterialChanged if display CardInstanceChanged
            // can display anything else if display VisualPropertyChanged
            bool erase = false;

            switch (m_waitingForRtt)
            {
                case RttReason.VisualPropertyChanged:
                case RttReason.MaterialChanged:
                    erase = true;
                    break;

                case RttReason.ModeChanged:
                case RttReason.CardInstanceChanged:
                case RttReason.VisibilityChanged:
                    erase = false;
                    break;
            }

            if (!erase)
                return;

            m_waitingForRtt = reason;
        }

        switch (reason)
        {
            case RttReason.ModeChanged:
            case RttReason.CardInstanceChanged:
            case RttReason.VisibilityChanged:
                LeanTween.cancel(m_rttFrontCanvasGroup.gameObject);
                m_rttFrontCanvasGroup.alpha = 0;
                break;
            case RttReason.None:
            case RttReason.VisualPropertyChanged:
            case RttReason.MaterialChanged:
                break;
        }
    }

    /// <summary>
    /// Leaves the render queue and clears the pending reason. A MaterialChanged removal keeps the
    /// render texture held by the manager, while every other reason releases it.
    /// </summary>
    private void RemoveFromRtt(RttReason reason)
    {
        if (CardRttManager.Instance != null)
        {
            CardRttManager.Instance.RemoveFromRenderQueue(this);

            if (reason != RttReason.MaterialChanged)
                CardRttManager.Instance.ReleaseRenderTexture(this);
        }

        m_waitingForRtt = RttReason.None;
    }

    /// <summary>
    /// When Rtt is in use, the texture is shown at rectSize in place of the live display. Otherwise
    /// the texture is released and the live display is refreshed and shown. In both cases the front
    /// fades from its current alpha to 1 over m_rttFadeDuration, and the pending reason is cleared.
    /// </summary>
    public void ApplyRttTexture(RenderTexture texture, Vector2 rectSize)
    {
        if (!m_isRttEnable)
        {
            Debug.LogError("[CardRttManager] Couldn't apply texture if Rtt is not enable, should not happend");
            return;
        }

        LeanTween.cancel(m_rttFrontCanvasGroup.gameObject);

        if (m_isUsingRtt)
        {
            m_rttRenderImage.rectTransform.sizeDelta = rectSize;
            m_rttRenderImage.texture = texture;

            m_rttableDisplay.gameObject.SetActive(false);
            m_rttRenderImage.gameObject.SetActive(true);
        }
        else
        {
            if (CardRttManager.Instance != null)
                CardRttManager.Instance.ReleaseRenderTexture(this);

            UpdateRttableVisual();

            m_rttRenderImage.gameObject.SetActive(false);
            m_rttableDisplay.gameObject.SetActive(true);
        }

        LeanTween.value(m_rttFrontCanvasGroup.gameObject, (a) => m_rttFrontCanvasGroup.alpha = a, m_rttFrontCanvasGroup.alpha,
                        1f, m_rttFadeDuration);

        m_waitingForRtt = RttReason.None;
    }

    /// <summary>
    /// The manager's mode decides first: None forbids Rtt and All allows it. In any other mode, or
    /// with no manager, a card without a trading card cannot use Rtt, and an Infinite-rarity summon
    /// can use it only while an effect material is applied.
    /// </summary>
    private bool CanUseRtt()
    {
        if (CardRttManager.Instance != null)
        {
            switch (CardRttManager.Instance.Mode)
            {
                case CardRttManager.DisplayMode.None:
                    return false;
                case CardRttManager.DisplayMode.All:
                    return true;
            }
        }

        if (m_tradingCard == null)
            return false;

        return !(m_tradingCard.CardType == CardType.Summon &&
                m_tradingCard.CardData.Rarity == CardRarity.Infinite &&
                !HasMatEffect);
    }
    #endregion
}
