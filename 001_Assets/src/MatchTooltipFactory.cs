/*
 * Drives in-match tooltips and target highlights from card drag, preview, play and
 * secondary-target events on the game singleton and from mouse target changes on the board. While
 * a card is dragged, it highlights valid targets, snaps the card to a playable cell or god, and
 * shows a movement path or the targets a spell would affect. When nothing is dragged, hovering a
 * fight object, god or deck starts a coroutine that waits for the mouse to stop and then creates
 * one tooltip. Highlight sets are stored per highlight type in one dictionary, and the playground
 * redraws the whole map after every change. MovementTooltip lays pooled sprites along a board row
 * with staggered fade tweens, styled by MovementTooltipDefinition assets. OnEnable relies on Awake
 * having cached the board, and the drag and secondary-target flags decide which mouse handler does
 * any work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Games.Data.Events;

public class MatchTooltipFactory : MonoBehaviour
{
    [SerializeField]
    [Header("FightObject Tooltips")]
    FightObjectTooltipParameters m_fightObjectTooltipParameters;

    [SerializeField]
    CardTooltipParameters m_cardTooltipParameters;

    [SerializeField]
    [Header("Movement Tooltip")]
    MovementTooltipDefinition m_movementTooltipAllied;

    [SerializeField]
    MovementTooltipDefinition m_movementTooltipOpponent;

    [SerializeField]
    MovementTooltipDefinition m_movementArrowAllied;

    [SerializeField]
    MovementTooltipDefinition m_movementArrowOpponent;

    [SerializeField]
    [Header("Target Highlights")]
    CellHighlight m_selectedCellPrefab;

    [SerializeField]
    Color m_targetHighlightDisabledColor;

    [SerializeField]
    Color m_targetHighlightColor;

    /// <summary>
    /// Cached in Awake from the playground; the board event subscriptions in OnEnable and OnDisable
    /// depend on it being set.
    /// </summary>
    private Board m_board;
    /// <summary>
    /// While either flag is set, OnMousePhysicalTargetChanged returns at once, so no hover tooltip
    /// competes with drag feedback.
    /// </summary>
    private bool m_isDragging;
    private bool m_waitingForSecondaryTarget;
    /// <summary>
    /// Backing field of ShowTooltips; while false, hover tooltips are not started.
    /// </summary>
    private bool m_showTooltips = true;
    /// <summary>
    /// Keeps the most recent non-null playable target even after the current one is reset to null,
    /// so OnSecondaryTargetBegin can validate secondary targets against where the card was last
    /// playable.
    /// </summary>
    CardTargetLocationPlayable m_lastValidPlayableTarget;
    CardTargetLocationPlayable m_lastPlayableTarget;
    /// <summary>
    /// Assigning null clears only the current target; any non-null value also updates
    /// m_lastValidPlayableTarget.
    /// </summary>
    CardTargetLocationPlayable lastPlayableTarget
    {
        get { return m_lastPlayableTarget; }
        set
        {
            if (value != null)
                m_lastValidPlayableTarget = value;
            m_lastPlayableTarget = value;
        }
    }
    /// <summary>
    /// Instance of the cell highlight prefab, created in OnEnable and destroyed in OnDisable;
    /// hidden whenever a drag ends or the hovered target becomes invalid.
    /// </summary>
    CellHighlight m_selectedCell;
    /// <summary>
    /// Only one hover tooltip is kept; RemoveTooltip releases it before any new hover starts.
    /// </summary>
    ITooltip m_currentTooltip;
    MovementTooltip m_movementTooltip;
    CardCapacitiesTooltipUI m_cardCapacitiesTooltip;
    GameObject m_godHighlight;
    CardPreviewTooltip m_opponentSpellPreview;
    /// <summary>
    /// Highlight sets keyed by type. CreateTargetHighlights replaces one type's set and
    /// ClearTargetHighlights removes keys by bit mask; either way the whole map is redrawn.
    /// </summary>
    Dictionary<CardTargetHighlightType, IEnumerable<CardTargetLocationPlayable>> m_targetHighlights = new Dictionary<CardTargetHighlightType, IEnumerable<CardTargetLocationPlayable>>();
    /// <summary>
    /// Pending hover coroutine; each Display*Tooltip coroutine sets it back to null when it
    /// finishes.
    /// </summary>
    Coroutine m_delayCoroutine;
    /// <summary>
    /// Per-category switches checked before a hover coroutine starts; ShowSummonCardTooltips also
    /// decides whether summon and AoE tooltips receive card parameters.
    /// </summary>
    [NonSerialized]
    public bool ShowFightObjectTooltips = true;
    [NonSerialized]
    public bool ShowSummonCardTooltips = true;
    [NonSerialized]
    public bool ShowSummonMovementTooltips = true;
    [NonSerialized]
    public bool ShowAoeTooltips = true;
    [NonSerialized]
    public bool ShowDofusTooltips = true;
    [NonSerialized]
    public bool ShowGodTooltips = true;
    [NonSerialized]
    public bool ShowDeckTooltips = true;

    /// <summary>
    /// Turning tooltips off removes whatever is showing before the flag flips; assigning the
    /// current value does nothing.
    /// </summary>
    public bool ShowTooltips
    {
        get
        {
            return m_showTooltips;
        }
        set
        {
            if (value != m_showTooltips)
            {
                if (!value)
                    RemoveTooltip();

                m_showTooltips = value;
            }
        }
    }

    /// <summary>
    /// Clears movement and affected tooltips, then releases the hover tooltip or, if none has been
    /// created yet, stops the pending delay coroutine, and finally destroys any UI tooltip.
    /// </summary>
    private void RemoveTooltip()
    {
        RemoveMovementTooltip();
        RemoveAffectedTooltip();
        if (m_currentTooltip != null)
        {
            m_currentTooltip.Release();
            m_currentTooltip = null;
        }
        else if (m_delayCoroutine != null)
        {
            StopCoroutine(m_delayCoroutine);
            m_delayCoroutine = null;
        }

        OmgMain.TooltipFactory.DestroyUITooltip();
    }

    /// <summary>
    /// Registers this instance as the match tooltip factory and caches the board that OnEnable
    /// subscribes to.
    /// </summary>
    private void Awake()
    {
        OmgMain.MatchTooltipFactory = this;
        m_board = OmgMain.Playground.Board;
    }

    private void OnDestroy()
    {
        m_board = null;
        OmgMain.MatchTooltipFactory = null;
    }

    /// <summary>
    /// Each enable subscribes to the drag, preview, play and secondary-target events and to the
    /// board's mouse events, and creates a fresh selected-cell instance and movement tooltip.
    /// </summary>
    public void OnEnable()
    {
        GameSingleton singleton = GameSingleton.Instance;
        singleton.OnCardDragBegin += OnCardDragBegin;
        singleton.OnCardDragEnd += OnCardDragEnd;
        singleton.OnCardDragCancelled += OnCardDragCancelled;
        singleton.OnCardDragError += OnCardDragError;
        singleton.OnCardPreviewBegin += OnCardPreviewBegin;
        singleton.OnCardPreviewEnd += OnCardPreviewEnd;
        singleton.OnCardPlayed += OnCardPlayed;
        singleton.OnSecondaryTargetBegin += OnSecondaryTargetBegin;
        singleton.OnSecondaryTargetEnd += OnSecondaryTargetEnd;

        m_board.OnMouseTargetChanged += OnMouseTargetChanged;
        m_board.OnMousePhysicalTargetChanged += OnMousePhysicalTargetChanged;

        m_selectedCell = Instantiate(m_selectedCellPrefab);
        m_movementTooltip = new MovementTooltip();
    }

    /// <summary>
    /// Undoes OnEnable; the movement tooltip is released and nulled before RemoveTooltip, so
    /// RemoveMovementTooltip skips it there.
    /// </summary>
    private void OnDisable()
    {
        // Clean the movement tooltip
        if (m_movementTooltip != null)
        {
            m_movementTooltip.Release();
            m_movementTooltip = null;
        }

        if (m_selectedCell != null)
        {
            Destroy(m_selectedCell.gameObject);
            m_selectedCell = null;
        }

        RemoveTooltip();

        m_board.OnMouseTargetChanged -= OnMouseTargetChanged;
        m_board.OnMousePhysicalTargetChanged -= OnMousePhysicalTargetChanged;

        // Checked so teardown only calls GameSingleton.Instance while HasInstance is true.
        if (GameSingleton.HasInstance)
        {
            GameSingleton singleton = GameSingleton.Instance;
            singleton.OnCardDragBegin -= OnCardDragBegin;
            singleton.OnCardDragEnd -= OnCardDragEnd;
            singleton.OnCardDragCancelled -= OnCardDragCancelled;
            singleton.OnCardDragError -= OnCardDragError;
            singleton.OnCardPreviewBegin -= OnCardPreviewBegin;
            singleton.OnCardPreviewEnd -= OnCardPreviewEnd;
            singleton.OnCardPlayed -= OnCardPlayed;
            singleton.OnSecondaryTargetBegin -= OnSecondaryTargetBegin;
            singleton.OnSecondaryTargetEnd -= OnSecondaryTargetEnd;
        }
    }

    void OnCardPreviewBegin(CardView card)
    {
        DisplayCardCapacitiesTooltip(card);
    }

    /// <summary>
    /// Passing the card makes RemoveCardCapacitiesTooltip ignore the call when the open tooltip
    /// belongs to a different card.
    /// </summary>
    void OnCardPreviewEnd(CardView card)
    {
        RemoveCardCapacitiesTooltip(card);
    }

    /// <summary>
    /// Starts a drag: records the card, highlights every valid target for its cast target, and
    /// blinks the allied action points by the card's cost.
    /// </summary>
    void OnCardDragBegin(CardView card)
    {
        m_isDragging = true;
        m_draggedCard = card;

        CardInstance cardInstance = card.CardInstance;
        // Display possible targets
        CastTarget target = cardInstance.TradingCard.CardData.CastTarget;
        // No primary target exists yet, so null is passed as the reference target;
        // OnSecondaryTargetBegin passes the last valid target instead.
        IEnumerable<CardTargetLocationPlayable> targets = OmgMain.CardTargetValidator.GetValidTargets(cardInstance,target, null);
        CreateTargetHighlights(targets, CardTargetHighlightType.Target);

        // Display FP Cost
        OmgMain.FrontGameUI.BlinkActionPoints(FightSide.Allied, OmgMain.FightInfo.Allied.GetActionPointCostFor(cardInstance));
    }

    /// <summary>
    /// A finished drag gets the same cleanup as a cancelled one; position and playing state are
    /// ignored.
    /// </summary>
    void OnCardDragEnd(CardView card, Vector3 pos, CardPlayingState playingState)
    {
        OnCardDragCancelled(card);
    }

    /// <summary>
    /// Only stops the action point blink; drag flags, snapping and highlights are left unchanged.
    /// </summary>
    protected virtual void OnCardDragError(CardView cardView, bool dragEnable)
    {
        OmgMain.FrontGameUI.StopBlinkActionPoint(FightSide.Allied);
    }
    /// <summary>
    /// Resets drag state and unsnaps the card. lastPlayableTarget becomes null but
    /// m_lastValidPlayableTarget keeps its value for a following secondary target.
    /// </summary>
    void OnCardDragCancelled(CardView card)
    {
        OmgMain.FrontGameUI.StopBlinkActionPoint(FightSide.Allied);

        m_isDragging = false;
        m_draggedCard = null;
        lastPlayableTarget = null;

        m_selectedCell.Hide();

        //remove snapped
        card.Snapped = false;
        RemoveMovementTooltip();
        RemoveAffectedTooltip();

        // Passes All as the mask, so every stored key sharing a bit with it is removed.
        ClearTargetHighlights(CardTargetHighlightType.All);
    }

    /// <summary>
    /// Clears the affected tooltip and all highlights; drag flags and the movement tooltip are not
    /// touched here.
    /// </summary>
    void OnCardPlayed(CardView card)
    {
        RemoveAffectedTooltip();
        ClearTargetHighlights(CardTargetHighlightType.All);
    }

    protected CardView m_draggedCard;
    /// <summary>
    /// Works only during a drag. A valid playable target snaps the card and shows movement or
    /// affected-target feedback; an invalid target undoes all of it. A valid target that is not
    /// playable leaves everything as it was.
    /// </summary>
    void OnMouseTargetChanged(CardTargetLocation target)
    {
        if (!m_isDragging || null == m_draggedCard)
            return;

        CardInstance cardInstance = m_draggedCard.CardInstance;
        if (OmgMain.CardTargetValidator.IsValid(cardInstance, target))
        {

            CardTargetLocationPlayable playableTarget = target as CardTargetLocationPlayable;
            // Target is playable
            if (playableTarget != null)
            {
                CardData cardData = cardInstance.TradingCard.CardData;

                // Find the nearest target
                target = m_board.GetMouseTargetForCard(cardData);

                lastPlayableTarget = playableTarget;

                Vector3 snappedPosition;
                // Cells snap to the world position of their iso coordinates; a target that is
                // neither cell nor god returns without snapping, after lastPlayableTarget has
                // already been updated.
                if (target.IsCell)
                {
                    Coords cell = ((CardTargetCell)target).Coords;
                    Vector3 isoCoords = new Vector3(cell.x, cell.y, 0);
                    snappedPosition = IsoWorld.IsoToWorld(isoCoords);
                    // Movement arrow
                    if (ShowSummonMovementTooltips && cardData.CardType == CardType.Summon)
                    {
                        // A summon shows its movement path; the cell highlight appears only at
                        // zero movement points, where DisplayMovementTooltip clears the path
                        // instead of drawing it.
                        int movementPoints = ((SummonCardData)cardData).MovementPoint;
                        DisplayMovementTooltip(movementPoints, FightSide.Allied, cell);
                        DisplayMovementHighlight(FightSide.Allied, cell);
                        if (movementPoints == 0)
                            m_selectedCell.Display(cell);
                    }
                    else
                    {
                        m_selectedCell.Display(cell);
                    }
                }
                else if (target.IsGod)
                {
                    bool isMyAvatar = ((CardTargetGod)target).IsMyAvatar;
                    // Without a board god view, the snap position comes from the HUD god visual of
                    // the matching side.
                    if (m_board.AllyGodView == null)
                    {
                        if (isMyAvatar)
                            snappedPosition = OmgMain.FrontGameUI.PlayerHud.GodVisual.transform.position; 
                        else
                            snappedPosition = OmgMain.FrontGameUI.opponentHud.GodVisual.transform.position; 
                    }
                    else
                    {
                        if (isMyAvatar)
                            snappedPosition = m_board.AllyGodView.transform.position;
                        else
                            snappedPosition = m_board.OpponentGodView.transform.position;
                    }
                }
                else
                    return;
               
                //Snap to the tile
                m_draggedCard.Snapped = true;
                m_draggedCard.SnappedPosition = snappedPosition;

                // Only spells preview affected targets: several highlight entries use the list
                // overload, exactly one uses the single-entry overload, and none skips the
                // preview.
                if (cardData.CardType == CardType.Spell)
                {
                    var targetsToHighlightOnCast = cardInstance.TradingCard.CardData.TargetsToHighlightOnCast;
                    int count = targetsToHighlightOnCast.Count;
                    if (count > 0)
                    {
                        IEnumerable<CardTargetLocationPlayable> affectedTargets;
                        if (count > 1)
                            affectedTargets = OmgMain.CardTargetAffectedSelector.GetAffectedTargets(cardInstance, targetsToHighlightOnCast, playableTarget);
                        else
                            affectedTargets = OmgMain.CardTargetAffectedSelector.GetAffectedTargets(cardInstance, targetsToHighlightOnCast[0], playableTarget);
                        CreateTargetHighlights(affectedTargets, CardTargetHighlightType.Affected);

                        DisplayAffectedTooltip(affectedTargets);
                    }
                }
            }
        }
        else
        {
            // An invalid target undoes snapping, the selected cell, movement and affected
            // highlights and both tooltips; the Target highlights from the drag start remain.
            m_draggedCard.Snapped = false;
            m_selectedCell.Hide();
            lastPlayableTarget = null; // Target is not playable

            ClearMovementHighlight();
            ClearAffectedHighlight();
            RemoveMovementTooltip();
            RemoveAffectedTooltip();
        }
    }

    /// <summary>
    /// Hover handling while neither dragging nor picking a secondary target: the previous tooltip
    /// and pending coroutine are removed, then at most one delayed coroutine is started by target
    /// type if its switch is on.
    /// </summary>
    void OnMousePhysicalTargetChanged(WithCardTargetLocation target)
    {
        if (!m_showTooltips)
            return;

        if (m_isDragging || m_waitingForSecondaryTarget)
            return;

        RemoveTooltip();

        // RemoveTooltip stops the coroutine only when no tooltip exists, so it is stopped here as
        // well.
        if (m_delayCoroutine != null)
        {
            StopCoroutine(m_delayCoroutine);
            m_delayCoroutine = null;
        }

        if (target != null)
        {
            // FightObject subclasses are tested first; GodView and BoardPile are tested only when
            // the target is not a FightObject.
            if (target is FightObject)
            {
                if (target is SummonController)
                {
                    // The coroutine starts if either summon switch is on; each switch is checked
                    // again inside it.
                    if (ShowSummonCardTooltips || ShowSummonMovementTooltips)
                    {
                        SummonController summon = (SummonController)target;
                        m_delayCoroutine = StartCoroutine(DisplaySummonTooltip(summon));
                    }
                }
                else if (target is AoeController)
                {
                    if (ShowAoeTooltips)
                    {
                        AoeController aoe = (AoeController)target;
                        m_delayCoroutine = StartCoroutine(DisplayAoeTooltip(aoe));
                    }
                }
                else if (target is DofusView && ShowDofusTooltips)
                {
                    DofusView dofus = (DofusView)target;
                    m_delayCoroutine = StartCoroutine(DisplayDofusTooltip(dofus));
                }
            }
            else if (target is GodView && ShowGodTooltips)
            {
                GodView god = (GodView)target;
                m_delayCoroutine = StartCoroutine(DisplayGodTooltip(god));
            }
            else if (target is BoardPile && ShowDeckTooltips)
            {
                BoardPile deck = (BoardPile) target;
                m_delayCoroutine = StartCoroutine(DisplayDeckTooltip(deck));
            }
        }
    }

    /// <summary>
    /// Highlights valid secondary targets for the first SecondaryTarget entry, relative to the last
    /// valid playable target. If none are found, m_waitingForSecondaryTarget stays false and hover
    /// tooltips remain possible.
    /// </summary>
    void OnSecondaryTargetBegin(CardView card)
    {
        CardTargetLocationPlayable targetCast = m_lastValidPlayableTarget;
        CastTarget target = card.TradingCard.CardData.SecondaryTarget.First();
        var targets = OmgMain.CardTargetValidator.GetValidTargets(card.CardInstance, target, targetCast);
        if (targets.Any())
        {
            m_waitingForSecondaryTarget = true;
            CreateTargetHighlights(targets, CardTargetHighlightType.Target);
        }
    }

    /// <summary>
    /// Clears Target highlights only when OnSecondaryTargetBegin actually found targets.
    /// </summary>
    void OnSecondaryTargetEnd(CardView card, CardTargetLocation location, CardTargetLocation secondaryLocation, CardPlayingState state)
    {
        if (m_waitingForSecondaryTarget)
        {
            ClearTargetHighlights(CardTargetHighlightType.Target);
            m_waitingForSecondaryTarget = false;
        }
    }

    /// <summary>
    /// Replaces the set for this type while keeping other types, then redraws all types together.
    /// </summary>
    public void CreateTargetHighlights(IEnumerable<CardTargetLocationPlayable> targets, CardTargetHighlightType type)
    {
        if (m_targetHighlights.ContainsKey(type))
            m_targetHighlights[type] = targets;
        else
            m_targetHighlights.Add(type,targets);

        UpdateTargetHighlights();
    }
    /// <summary>
    /// Treats type as a bit mask: with Target and Affected stored and a mask sharing a bit only
    /// with Affected, only Affected is removed. Keys are collected first because the dictionary
    /// cannot change during enumeration; nothing is redrawn when no key matches.
    /// </summary>
    public void ClearTargetHighlights(CardTargetHighlightType type)
    {
        var keys = new List<CardTargetHighlightType>();
        foreach (var key in m_targetHighlights.Keys)
        {
            if ((key & type) != 0)
            {
                keys.Add(key);
            }
        }
        if (keys.Count > 0)
        {
            foreach (CardTargetHighlightType key in keys)
            {
                m_targetHighlights.Remove(key);
            }
            UpdateTargetHighlights();
        }
    }

    void UpdateTargetHighlights()
    {
        OmgMain.Playground.DisplayTargetHighlights(m_targetHighlights, m_targetHighlightColor, m_targetHighlightDisabledColor);
    }
    /// <summary>
    /// Same redraw as UpdateTargetHighlights, public so other code can reapply the current map.
    /// </summary>
    public void RefreshTargetHighlights()
    {
        OmgMain.Playground.DisplayTargetHighlights(m_targetHighlights, m_targetHighlightColor, m_targetHighlightDisabledColor);
    }

    /// <summary>
    /// The condition reads (side is Allied) == (board not reversed). In the forward branch the two
    /// integer arguments are x + 1 and 9 - x, e.g. 4 and 6 for x = 3; otherwise 10 - x and x, e.g.
    /// 7 and 3.
    /// </summary>
    public void DisplayMovementHighlight(FightSide side, Coords coords)
    {
        IEnumerable<CardTargetLocationPlayable> list;

        if (side == FightSide.Allied == !IsoWorld.reversed)
        {
            list = BoardHelper.GetCardTargets(c => c.y == coords.y, coords.x + 1, 10 - coords.x - 1, side);
        }
        else
        {
            list = BoardHelper.GetCardTargets(c => c.y == coords.y, 10 - coords.x, coords.x, side);
        }

        CreateTargetHighlights(list, CardTargetHighlightType.Movement);
    }

    public void ClearMovementHighlight()
    {
        ClearTargetHighlights(CardTargetHighlightType.Movement);
    }

    public void ClearAffectedHighlight()
    {
        ClearTargetHighlights(CardTargetHighlightType.Affected);
    }

    /// <summary>
    /// After the mouse settles it draws the movement path if enabled, then waits until the summon
    /// is initialized or has failed before creating the tooltip; card parameters are passed only
    /// when summon card tooltips are on.
    /// </summary>
    IEnumerator DisplaySummonTooltip(SummonController summon)
    {
        // Wait until the cursor has remained still for a given time before executing
        do { yield return null; } while (m_board.MouseIsMoving);

        // Movement tooltip
        if (ShowSummonMovementTooltips)
            DisplayMovementTooltip(summon.MovementPoints, summon.FightSide, summon.Coords);

        if (null != summon)
        {
            while (!summon.IsInitialized && !summon.InitializationHasFailed)
                yield return null;
            m_currentTooltip = new SummonTooltip(summon, m_fightObjectTooltipParameters, ShowSummonCardTooltips ? m_cardTooltipParameters : null);
            m_currentTooltip.Create();
        }
        m_delayCoroutine = null;
    }

    /// <summary>
    /// A failed AoE gets no tooltip; otherwise the coroutine waits until it reports Loaded. Card
    /// parameters follow the summon card switch, not ShowAoeTooltips.
    /// </summary>
    IEnumerator DisplayAoeTooltip(AoeController aoe)
    {
        // Wait until the cursor has remained still for a given time before executing
        do { yield return null; } while (m_board.MouseIsMoving);

        if (null != aoe && aoe.initializationState != AoeController.InitilizationState.Failed)
        {
            while (aoe.initializationState != AoeController.InitilizationState.Loaded)
                yield return null;
            m_currentTooltip = new AoeTooltip(aoe, m_fightObjectTooltipParameters, ShowSummonCardTooltips ? m_cardTooltipParameters :null);
            m_currentTooltip.Create();
        }
        m_delayCoroutine = null;
    }

    /// <summary>
    /// Unlike summons and AoEs, Dofus tooltips always receive card parameters and wait for no
    /// initialization.
    /// </summary>
    IEnumerator DisplayDofusTooltip(DofusView dofus)
    {
        // Wait until the cursor has remained still for a given time before executing
        do { yield return null; } while (m_board.MouseIsMoving);

        if (null != dofus)
        {
            m_currentTooltip = new DofusTooltip(dofus, m_fightObjectTooltipParameters, m_cardTooltipParameters);
            m_currentTooltip.Create();
        }
        m_delayCoroutine = null;
    }

    /// <summary>
    /// Same mouse-settle wait as the other hover coroutines, with no initialization wait.
    /// </summary>
    IEnumerator DisplayGodTooltip(GodView god)
    {
        // Wait until the cursor has remained still for a given time before executing
        do { yield return null; } while (m_board.MouseIsMoving);

        if (null != god)
        {
            m_currentTooltip = new GodTooltip(god);
            m_currentTooltip.Create();
        }
        m_delayCoroutine = null;
    }
    IEnumerator DisplayDeckTooltip(BoardPile deck)
    {
        // Wait until the cursor has remained still for a given time before executing
        do { yield return null; } while (m_board.MouseIsMoving);

        if (null != deck)
        {
            m_currentTooltip = new DeckTooltip(deck);
            m_currentTooltip.Create();
        }
        m_delayCoroutine = null;
    }

    public void DisableSummonHighlight(SummonController summon)
    {
        summon.DisableHighlight(m_fightObjectTooltipParameters);
    }

    /// <summary>
    /// Any open capacities tooltip is destroyed first, so a new one is instantiated each call;
    /// cards without capacities show nothing, and in tutorials the open duration is 0 instead of 1
    /// second.
    /// </summary>
    public void DisplayCardCapacitiesTooltip(CardView cardView)
    {
        RemoveCardCapacitiesTooltip();

        if (!cardView.TradingCard.CardDataAsset.HasCapacities())
            return;

        // Duration
        float duration = OmgMain.FightInfo.FightConfig.IsTuto ? 0 : 1f;

        if (m_cardCapacitiesTooltip == null)
        {
            m_cardCapacitiesTooltip = (CardCapacitiesTooltipUI)Instantiate(OmgMain.TooltipFactory.CardCapacityTooltip);
        }

        m_cardCapacitiesTooltip.attachToCard(cardView, CardCapacitiesTooltipUI.HorizontalAlignement.AUTOMATIC, CardCapacitiesTooltipUI.VerticalAlignement.BOTTOM);
        m_cardCapacitiesTooltip.Open(duration, 0.2f);
    }

    /// <summary>
    /// Without a card it closes unconditionally; with one, only if the open tooltip is attached to
    /// a card with the same instance id. Closing also destroys the instance.
    /// </summary>
    public void RemoveCardCapacitiesTooltip(CardView cardView = null)
    {
        if (m_cardCapacitiesTooltip == null)
            return;

        if (cardView != null && m_cardCapacitiesTooltip.CardView.CardInstanceId != cardView.CardInstanceId)
            return;

        m_cardCapacitiesTooltip.Close();

        Destroy(m_cardCapacitiesTooltip.gameObject);
        m_cardCapacitiesTooltip = null;
    }

    /// <summary>
    /// Chooses allied or opponent path sprites by side.IsMine() and redraws the shared movement
    /// tooltip; zero or negative points only clear it.
    /// </summary>
    public void DisplayMovementTooltip(int movementPoints, FightSide side, Coords coords)
    {
        MovementTooltipDefinition definition = side.IsMine() ? m_movementTooltipAllied : m_movementTooltipOpponent;
        m_movementTooltip.Create(definition, coords, side, movementPoints);
    }

    /// <summary>
    /// m_movementTooltip is null after OnDisable, hence the check.
    /// </summary>
    public void RemoveMovementTooltip()
    {
        if (m_movementTooltip != null)
            m_movementTooltip.Clear();
    }

    public void DisplayAffectedTooltip(IEnumerable<CardTargetLocationPlayable> list)
    {
        m_board.ShowAffectedTooltip(list);
    }

    public void RemoveAffectedTooltip()
    {
        m_board.HideAffectedTooltip();
    }

    /// <summary>
    /// Waits until ClearOpponentSpellPreview has removed any previous preview, then creates one for
    /// the opponent and yields until it has faded in.
    /// </summary>
    public IEnumerator DisplayOpponentSpellPreview(CardInstance cardInstance)
    {
        while (m_opponentSpellPreview != null)
            yield return null;

        m_opponentSpellPreview = new CardPreviewTooltip(m_cardTooltipParameters, cardInstance, false);
        m_opponentSpellPreview.Create(OmgMain.FightInfo.Opponent);
        yield return m_opponentSpellPreview.FadeIn();
    }

    /// <summary>
    /// Fades out, releases and nulls the preview, which lets a waiting DisplayOpponentSpellPreview
    /// continue.
    /// </summary>
    public IEnumerator ClearOpponentSpellPreview()
    {
        if (m_opponentSpellPreview != null)
        {
            yield return m_opponentSpellPreview.FadeOut();
            m_opponentSpellPreview.Release();
            m_opponentSpellPreview = null;
        }
    }

    /// <summary>
    /// Builds a separate MovementTooltip for a move event, with points equal to the horizontal
    /// distance (From.x 2 to To.x 5 gives 3) and ending after that many cells instead of at the row
    /// end; it is returned to the caller and not tracked here.
    /// </summary>
    public MovementTooltip CreateMovementArrowTooltip(FightObjectMovedEvent evt)
    {
        var summon = m_board.GetFightObject(evt.ConcernedFightObject) as SummonController;
        var definition = summon.IsMine ? m_movementArrowAllied : m_movementArrowOpponent;
        int movementPoints = Mathf.Abs(evt.To.x - evt.From.x);
        var tooltip = new MovementTooltip();
        tooltip.Create(definition, summon.Coords, summon.FightSide, movementPoints, false);
        return tooltip;
    }
}
/// <summary>
/// Draws a row of sprites from a start cell, with path and waypoint sprites between and an end
/// sprite last, reusing a fixed pool of renderers across calls.
/// </summary>
public class MovementTooltip
{
    /// <summary>
    /// Size of the renderer pool and the end x of a forward row drawn up to the edge.
    /// </summary>
    const int m_maxRange = 8;

    protected int m_objectCount;
    protected Pelnerix.OMG.Audio.AudioEventLoop m_audioEventLoop;
    protected MovementTooltipDefinition m_currentDefinition;
    protected SpriteRenderer[] m_objects = new SpriteRenderer[m_maxRange];

    /// <summary>
    /// Forward rows end at x = m_maxRange when untilDofus, else at start + points; reverse rows end
    /// at x = 1 or start - points. E.g. forward from x 2 with 3 points: endX 8, count 6, start at
    /// 2, path at 3 and 4, waypoint at 5, path at 6 and 7, end at 8.
    /// </summary>
    public void Create(MovementTooltipDefinition definition, Coords startCoords, FightSide side, int movementPoints, bool untilDofus = true)
    {
        if (movementPoints <= 0)
        {
            Clear();
            return;
        }

        // Clears without fading so reused renderers are deactivated at once before being laid out
        // again.
        Clear(false);

        OmgMain.Playground.Board.ShowMovementTooltip(startCoords, side, movementPoints);

        m_currentDefinition = definition;

        int endX, count, increment;
        if (side == FightSide.Allied == !IsoWorld.reversed)
        {
            endX = untilDofus ? m_maxRange : startCoords.x + movementPoints;
            count = endX - startCoords.x;
            increment = 1;
        }
        else
        {
            endX = untilDofus ? 1 : startCoords.x - movementPoints;
            count = startCoords.x - endX;
            increment = -1;
        }

        if (count > 0)
        {
            AddToBoard("movement_tooltip_start", definition.start, startCoords);

            for (int i = 1; i < count; ++i)
            {
                var coords = new Coords(startCoords.x + (i * increment), startCoords.y);
                if ((i % movementPoints) == 0)
                    AddToBoard("movement_tooltip_waypoint", definition.waypoint, coords);
                else
                    AddToBoard("movement_tooltip_path", definition.path, coords);
            }

            var endCoords = new Coords(startCoords.x + (count * increment), startCoords.y);
            AddToBoard("movement_tooltip_end", definition.end, endCoords);

            var audioAsset = definition.audioAsset;
            // The audio loop is attached to the first renderer AddToBoard creates; it is
            // initialized even without an audio asset but played only when one is set.
            m_audioEventLoop.Initialize(audioAsset);
            if (null != audioAsset)
                m_audioEventLoop.Play();
        }
    }

    /// <summary>
    /// Takes the pooled renderer at m_objectCount, creating a GameObject with a SpriteRenderer on
    /// first use, parents it to the cell keeping local position, and fades it in with a delay
    /// growing with its index. A missing cell logs a warning and uses no pool slot.
    /// </summary>
    protected void AddToBoard(string name, Sprite sprite, Coords coords)
    {
        var board = OmgMain.Playground.Board;
        var boardCell = board.GetBoardCell(coords);
        if (null == boardCell)
        {
            Debug.LogWarning("MovementTooltip: Could not find board cell at coords " + coords + ".");
            return;
        }

        var spriteRenderer = m_objects[m_objectCount];
        GameObject gameObject;
        if (null == spriteRenderer)
        {
            gameObject = new GameObject(name, typeof(SpriteRenderer));
            spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
            // The z offset comes from the definition in use when the renderer is first created;
            // later definitions do not change it.
            spriteRenderer.transform.localPosition = new Vector3(0, 0, m_currentDefinition.zOffset);

            if (null == m_audioEventLoop)
                m_audioEventLoop = gameObject.AddComponent<Pelnerix.OMG.Audio.AudioEventLoop>();

            m_objects[m_objectCount] = spriteRenderer;
        }
        else
        {
            gameObject = spriteRenderer.gameObject;
            gameObject.SetActive(true);
        }
        spriteRenderer.sprite = sprite;
        spriteRenderer.transform.SetParent(boardCell.transform, false);

        var fromColor = new Color(1, 1, 1, 0);
        spriteRenderer.color = fromColor;

        // Cancels a fade-out still running on a reused object, so its completion cannot deactivate
        // the sprite after this fade-in.
        LeanTween.cancel(gameObject);
        LeanTween.value(gameObject, color => { spriteRenderer.color = color; }, fromColor, Color.white, m_currentDefinition.alphaTweenDuration)
            .setDelay(m_objectCount * m_currentDefinition.alphaTweenDelay);

        ++m_objectCount;
    }

    /// <summary>
    /// Fades sprites out in reverse order, last placed first, each delayed one more step, and
    /// deactivates them at the end; with tween false they are deactivated at once. The count resets
    /// immediately so the pool can be refilled while fades run.
    /// </summary>
    public void Clear(bool tween = true)
    {
        // See OmgMain.Playground.Board.ShowMovementTooltip().
        OmgMain.Playground.Board.HideMovementTooltip();

        int i = 0;
        for (int index = m_objectCount - 1; index >= 0; --index)
        {
            var spriteRenderer = m_objects[index];
            var gameObject = spriteRenderer.gameObject;

            LeanTween.cancel(gameObject);
            if (tween)
            {
                var fromColor = new Color(1, 1, 1, 0);
                LeanTween.value(gameObject, color => { spriteRenderer.color = color; }
                        , spriteRenderer.color, fromColor, m_currentDefinition.alphaTweenDuration)
                    .setDelay(i * m_currentDefinition.alphaTweenDelay)
                    .setOnComplete(() => { OnFadeOutComplete(gameObject); });
            }
            else
                gameObject.SetActive(false);
            ++i;
        }
        m_objectCount = 0;

        if (null != m_audioEventLoop)
            m_audioEventLoop.Stop();
    }

    /// <summary>
    /// The object may already have been destroyed by Release before the fade finishes.
    /// </summary>
    protected void OnFadeOutComplete(GameObject go)
    {
        if (null != go)
            go.SetActive(false);
    }

    /// <summary>
    /// Destroys every pooled renderer, active or not, and drops the audio loop reference.
    /// </summary>
    public void Release()
    {
        int length = m_objects.Length;
        for (int i = 0; i < length; ++i)
        {
            var spriteRenderer = m_objects[i];
            if (null != spriteRenderer)
            {
                var gameObject = spriteRenderer.gameObject;
                LeanTween.cancel(gameObject);
                GameObject.Destroy(gameObject);
            }
        }
        m_objectCount = 0;
        m_audioEventLoop = null;
    }
}

/// <summary>
/// Sprites, audio and fade timing for one path style; zOffset is the local z given to new
/// renderers, and alphaTweenDelay is multiplied by a sprite's index to stagger fades.
/// </summary>
public class MovementTooltipDefinition : ScriptableObject
{
    public Sprite start;
    public Sprite path;
    public Sprite waypoint;
    public Sprite end;
    public FMODAsset audioAsset;
    public float zOffset = -0.15f;

    [Header("Alpha Tween")]
    public float alphaTweenDuration = 0.06667f;
    public float alphaTweenDelay = 0.03333f;
}
