/*
 * Plays card movement animations. A caller passes a CardAnimationParameter, and the controller
 * runs each step of its CardAnimationMovement as a coroutine. It retargets the authored curves
 * onto the live start and end poses, then reparents and re-sorts the card after every step.
 * Reference transforms for each CardKeyLocation are gathered in OnEnable, which must have run
 * before any movement executes. Hand locations go through PlayerHandView wrappers: the card leaves
 * its source hand before moving and joins the destination hand afterwards, while cards ending
 * anywhere else are destroyed. Two listener tables let other code register coroutines keyed by
 * locations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Core;
using Assets.Code.Game.Main;
using UnityEngine;

[ExecuteInEditMode]
public class CardAnimationController : MonoBehaviour
{
    /// <summary>
    /// The returned coroutine ends when the blocking wait in _ExecuteMoveCard ends. That can be
    /// before or after the card actually arrives, because the movement runs as a separate
    /// coroutine.
    /// </summary>
    public UnityEngine.Coroutine ExecuteMoveCard(CardAnimationParameter parameters)
    {
        return StartCoroutine(_ExecuteMoveCard(parameters));
    }

    public IEnumerator _ExecuteMoveCard(CardAnimationParameter parameters)
    {
        var execute = Execute(parameters);
        // The movement runs in its own coroutine and is not awaited here. Even with DoAnimation
        // false the card still moves; only the wait below is skipped.
        StartCoroutine(execute.SafeExecute());
        if (parameters.DoAnimation)
        {
            // BlockingDuration can be shorter or longer than the steps themselves, so the caller
            // may resume while the card is still moving. It is clamped at 0, and 0 returns
            // immediately.
            var duration = parameters.Movement.BlockingDuration;
            if (duration > 0)
            {
                yield return new WaitForSeconds(duration);
            }
        }
    }

    [SerializeField]
    private CardAnimationEditContainer _animationCardContainer;
    [HideInInspector]
    public bool autoSave;

    [SerializeField]
    private GameObject _playerHand;
    [SerializeField]
    private GameObject _opponentHand;

    [SerializeField]
    private CardAnimationAudio m_cardAudio;

    [SerializeField]
    private bool m_logAnimationCalls;

    /// <summary>
    /// Maps each CardKeyLocation to the transform tagged with that key. It is filled in OnEnable
    /// and read by every position, layer and parent lookup below.
    /// </summary>
    private Dictionary<CardKeyLocation, Transform> m_referenceLocation;

    private CardAnimationController.PlayerHandView _playerHandView;
    private CardAnimationController.PlayerHandView _opponentHandView;

    private void OnEnable()
    {
        // Collects every active CardKeyLocationBehaviour under this object's parent, including the
        // parent itself. ToDictionary throws if two of them share a key.
        m_referenceLocation = transform.parent.GetComponentsInChildren<CardKeyLocationBehaviour>().ToDictionary(
            keyLocation => keyLocation.Key,
            keyLocation => keyLocation.transform
        );
        _animationCardContainer.ResetTransform();

        // Hands left unassigned in the inspector fall back to the front game UI's hand views,
        // which must already exist when this component is enabled.
        if (_playerHand == null)
        {
            _playerHand = OmgMain.FrontGameUI.PlayerHandView.gameObject;
        }
        if (_opponentHand == null)
        {
            _opponentHand = OmgMain.FrontGameUI.OpponentHandView.gameObject;
        }
        // Each wrapper caches the HandView and HandViewLayout components found on its hand object
        // at this moment.
        _playerHandView = new PlayerHandView(_playerHand);
        _opponentHandView = new PlayerHandView(_opponentHand);
    }

    /// <summary>
    /// Unknown locations fall back to ScreenCenter. If ScreenCenter itself is not registered, the
    /// indexer throws KeyNotFoundException.
    /// </summary>
    public Transform GetReferenceLocation(CardKeyLocation location)
    {
        Transform t;
        if (m_referenceLocation.TryGetValue(location, out t))
        {
            return t;
        }
        return m_referenceLocation[CardKeyLocation.ScreenCenter];
    }

    private HashSet<CardInstanceId> m_currentlyAnimated = new HashSet<CardInstanceId>();
    /// <summary>
    /// Drives one card through every step of its movement. For each step it retargets the curves to
    /// the live poses and samples them every frame until the step's duration has elapsed. It then
    /// parents and sorts the card for the step's end, which is the next step's start, so the next
    /// step's local curves line up with the card's parent.
    /// </summary>
    private IEnumerator Execute(CardAnimationParameter parameters)
    {
        CardMovementIdentifier movementIdentifier = parameters.Key;
        CardView card = parameters.Card;
        CardInstanceId cardId = card.CardInstanceId;
        Transform cardTransform = card.transform;
        CardAnimationMovement movement = parameters.Movement;
        var canvasGroup = card.GetComponent<CanvasGroup>();

        CardKeyLocation keyLocation = CardKeyLocation.None;

        // Both sounds are requested before any step runs, with the flag set only for the end
        // location's sound.
        m_cardAudio.PlaySound(parameters.Start, false);
        m_cardAudio.PlaySound(parameters.End, true);

        // This must run before the first step. It removes the card from its source hand and calls
        // PrepareForNewCardAdded on the destination hand before ApplyDynamicLocation reads hand
        // slot poses.
        DoPreMovement(parameters);

        int movementIndex = 0;
        Move move;
        MovementStep step;
        while (movementIndex < movement.StepCount)
        {
            move = movement.GetMove(movementIndex);
            step = ApplyDynamicLocation(move, card, parameters);

            // A step with zero or negative duration samples no curves. The card keeps its current
            // local pose and is only reparented and re-sorted below.
            float duration = step.Duration;
            if (duration > 0.0f)
            {
                float startAt = Time.time;
                while (true)
                {
                    // Elapsed is read before the yield, so each frame applies the time measured at
                    // the previous frame. With a 0.5 s step and 0.2 s frames, t goes 0, 0.4, 0.8,
                    // then 1.2 is applied and the loop ends. The final sample can therefore pass
                    // 1, and the result depends on how each curve evaluates past its last key.
                    float elapsed = Time.time - startAt;
                    yield return null;

                    var t = elapsed / duration;
                    step.ApplyTo(cardTransform, t, canvasGroup);

                    if (elapsed >= duration)
                    {
                        break;
                    }
                }
            }
            // move.End equals the next step's Start, or the movement's end point for the last
            // step. Parenting here places the card in the space the next step's curves are
            // expressed in.
            keyLocation = move.End;
            AttachToParent(card, keyLocation);
            SetSortingLayer(card, keyLocation);
            movementIndex++;
        }

        DoPostMovement(parameters);
    }

    /// <summary>
    /// Flags the card as moving and does hand bookkeeping on the data-side CardLocation values. A
    /// card starting in a hand is removed from it, and a hand that is the destination is told a
    /// card is coming. Other locations need neither call.
    /// </summary>
    private void DoPreMovement(CardAnimationParameter parameters)
    {
        var cardView = parameters.Card;
        cardView.IsInMovementAnimation = true;

        switch (parameters.Start)
        {
            case com.pelnerix.omg.data.CardLocation.OwnHand:
                _playerHandView.RemoveCard(cardView.CardInstanceId);
                break;
            case com.pelnerix.omg.data.CardLocation.OpponentHand:
                _opponentHandView.RemoveCard(cardView.CardInstanceId);
                break;
        }
        switch (parameters.End)
        {
            case com.pelnerix.omg.data.CardLocation.OwnHand:
                _playerHandView.PrepareForNewCardAdded(cardView);
                break;
            case com.pelnerix.omg.data.CardLocation.OpponentHand:
                _opponentHandView.PrepareForNewCardAdded(cardView);
                break;
        }
    }

    /// <summary>
    /// Clears the moving flag and gives the card to its destination hand. For any End other than
    /// the two hands, the card's GameObject is destroyed, so a CardView sent elsewhere must not be
    /// used afterwards.
    /// </summary>
    private void DoPostMovement(CardAnimationParameter parameters)
    {
        var cardView = parameters.Card;
        cardView.IsInMovementAnimation = false;

        switch (parameters.End)
        {
            case com.pelnerix.omg.data.CardLocation.OwnHand:
                _playerHandView.AddCardToHand(cardView);
                break;
            case com.pelnerix.omg.data.CardLocation.OpponentHand:
                _opponentHandView.AddCardToHand(cardView);
                break;
            default:
                Destroy(cardView.gameObject);
                break;
        }
    }

    /// <summary>
    /// Creates a new GameObject whose world pose matches the reference location. Local values are
    /// copied under the reference's own parent, then SetParent with worldPositionStays true keeps
    /// that pose under parent. Nothing here destroys the returned object.
    /// </summary>
    public Transform CopyTransformInParent(CardKeyLocation location, Transform parent)
    {
        Transform position = GetReferenceLocation(location);
        Transform result = new GameObject().transform;
        result.SetParent(position.parent, true);
        result.localPosition = position.localPosition;
        result.localRotation = position.localRotation;
        result.localScale = position.localScale;
        result.SetParent(parent, true);

        return result;
    }

    /// <summary>
    /// Reparents without changing the local pose (worldPositionStays false), since the step curves
    /// already wrote local values meant for this parent. Layer and sibling order change only when
    /// the parent actually changes. A right-to-left hand layout receives the card as its first
    /// sibling.
    /// </summary>
    private void AttachToParent(CardView card, CardKeyLocation location)
    {
        var parent = FindTransformParent(location);
        Transform cardTransform = card.transform;
        if (cardTransform.parent == parent)
        {
            return;
        }
        cardTransform.SetParent(parent, false);
        card.gameObject.layer = GetLayer(location);
        var layout = parent.GetComponent<HandViewLayout>();
        if (layout && !layout.LeftToRight)
        {
            cardTransform.SetAsFirstSibling();
        }
    }

    /// <summary>
    /// Piles and graveyards force the owner's sorting layer from the match prefabs factory. Any
    /// other location, or a missing factory, restores the card's own sorting layer.
    /// </summary>
    private void SetSortingLayer(CardView card, CardKeyLocation location)
    {
        var factory = OmgMain.MatchPrefabsFactory;
        if (null != factory)
        {
            switch (location)
            {
                case CardKeyLocation.OpponentGraveyard:
                case CardKeyLocation.OpponentPile:
                    card.OverrideSortingLayer(factory.OpponentSortingLayerId);
                    return;
                case CardKeyLocation.OwnGraveyard:
                case CardKeyLocation.OwnPile:
                    card.OverrideSortingLayer(factory.PlayerSortingLayerId);
                    return;
            }
        }
        card.RestoreSortingLayer();
    }

    /// <summary>
    /// Both ends are expressed in the space of the start location's parent, because the card sits
    /// under that parent while this step's curves write local values.
    /// </summary>
    private MovementStep ApplyDynamicLocation(Move move, CardView card, CardAnimationParameter parameter)
    {
        var start = FindTransformParent(move.Start);

        var startCoordinate = GetDynamicKeyLocation(move.Start, start, parameter.PlaygroundCardTargetLocation);
        var endCoordinate = GetDynamicKeyLocation(move.End, start, parameter.PlaygroundCardTargetLocation);

        return move.Step.CreateTranslated(startCoordinate, endCoordinate);
    }

    /// <summary>
    /// Hand locations give the pose of the hand's next slot in the hand's space; other locations
    /// give their reference pose. The pose is then converted from the location's own parent into
    /// parent.
    /// </summary>
    private PosRotScale GetDynamicKeyLocation(CardKeyLocation location, Transform parent, CardTargetLocation coords)
    {
        PosRotScale pos;
        switch (location)
        {
            case CardKeyLocation.OwnHand:
                pos = _playerHandView.GetNextTransform();
                break;
            case CardKeyLocation.OpponentHand:
                pos = _opponentHandView.GetNextTransform();
                break;
            default:
                pos = GetDynamicKeyLocationLocal(location, coords);
                break;
        }
        var start = FindTransformParent(location);
        var posInParent = Transform(pos, start, parent);
        return posInParent;
    }

    /// <summary>
    /// A playground location needs a target. A cell is mapped from iso coordinates to world space
    /// and then into the world canvas; a god target uses the god's current position. In both cases
    /// z, rotation and scale come from the playground reference transform. Any other location
    /// returns its reference transform's local values and throws KeyNotFoundException if it is not
    /// registered.
    /// </summary>
    private PosRotScale GetDynamicKeyLocationLocal(CardKeyLocation location, CardTargetLocation coord = null)
    {
        var t = m_referenceLocation[location];
        if (CardKeyLocation.Playground == location)
        {
            if (null != coord)
            {
                if (coord.IsCell)
                {
                    var coords = ((CardTargetCell)coord).Coords;
                    var posOnGround = IsoWorld.IsoToWorld(new Vector3(coords.x, coords.y, 0));
                    var pos = GameSingleton.Instance.CanvasUIWorld.transform.InverseTransformPoint(posOnGround);
                    pos.z = m_referenceLocation[location].localPosition.z;
                    return new PosRotScale(pos, t.localRotation, t.localScale);
                }
                if (coord.IsGod)
                {
                    // Mobile UI uses the HUD's GodVisual regardless of IsMyAvatar.
                    if (PlayerPreferences.UseMobileUI)
                    {
                        var pos = GameSingleton.Instance.CanvasUIWorld.transform.InverseTransformPoint(
                            OmgMain.FrontGameUI.PlayerHud.GodVisual.transform.position
                        );
                        pos.z = m_referenceLocation[location].localPosition.z;
                        return new PosRotScale(pos, t.localRotation, t.localScale);
                    }
                    else
                    {
                        var god = ((CardTargetGod)coord).IsMyAvatar ? OmgMain.Playground.Board.AllyGodView : OmgMain.Playground.Board.OpponentGodView;
                        var pos = GameSingleton.Instance.CanvasUIWorld.transform.InverseTransformPoint(god.transform.position);
                        pos.z = m_referenceLocation[location].localPosition.z;
                        return new PosRotScale(pos, t.localRotation, t.localScale);
                    }
                }
            }
            // Reached for a playground location with a null target, or with a target that is
            // neither a cell nor a god.
            throw new ArgumentException("[CardAnimationController] GetDynamicKeyLocationLocal called for a playground location but without playground coordinates.", "coord");
        }
        else
        {
            return new PosRotScale(t.localPosition, t.localRotation, t.localScale);
        }
    }


    /// <summary>
    /// GetLayer runs first, so even hand locations must be registered in m_referenceLocation.
    /// Non-hand locations on layer 0 belong to the world canvas; every other layer belongs to the
    /// front UI.
    /// </summary>
    private Transform FindTransformParent(CardKeyLocation location)
    {
        var layer = GetLayer(location);
        if (location == CardKeyLocation.OwnHand)
        {
            return _playerHand.transform;
        }
        if (location == CardKeyLocation.OpponentHand)
        {
            return _opponentHand.transform;
        }
        return layer == 0
                ? GameSingleton.Instance.CanvasUIWorld.transform
                : OmgMain.FrontGameUI.transform;
    }

    private int GetLayer(CardKeyLocation location)
    {
        return m_referenceLocation[location].gameObject.layer;
    }

    /// <summary>
    /// Re-expresses a pose from one parent's local space in another's by going through world space.
    /// When both parents are the same transform, the pose is returned unchanged. Scale is converted
    /// component by component through lossyScale.
    /// </summary>
    private PosRotScale Transform(PosRotScale t, Transform parent, Transform newParent)
    {
        if (newParent == parent)
        {
            return t;
        }

        // convert t from parent to world
        Vector3 posInWorld = parent.TransformPoint(t.Position);
        Quaternion rotInWorld = parent.rotation * t.Rotation;
        Vector3 scaleInWorld = parent.lossyScale.MulBy(t.Scale);

        // convert t from world to newParent
        Vector3 posInParent = newParent.InverseTransformPoint(posInWorld);
        Quaternion rotInParent = Quaternion.Inverse(newParent.rotation) * rotInWorld;
        Vector3 scaleInParent = scaleInWorld.DivBy(newParent.lossyScale);
        return new PosRotScale(posInParent, rotInParent, scaleInParent);
    }

    /// <summary>
    /// Holds the HandView and HandViewLayout found on a hand object; either is null if the object
    /// lacks it.
    /// </summary>
    private class PlayerHandView
    {
        public PlayerHandView(GameObject hand)
        {
            m_handView = hand.GetComponent<HandView>();
            m_layout = hand.GetComponent<HandViewLayout>();
        }

        public void PrepareForNewCardAdded(CardView card)
        {
            m_handView.PrepareForNewCardAdded(card);
        }

        public void AddCardToHand(CardView cardView)
        {
            m_handView.AddCard(cardView);
        }

        public CardView RemoveCard(CardInstanceId cardId)
        {
            return m_handView.RemoveCard(cardId);
        }

        /// <summary>
        /// Returns the pose of slot index count in a layout of count plus FutureCardCount cards.
        /// For example, 3 held cards and 1 pending card give slot 3 of 4. Rotation comes from the
        /// layout's GetRotation at that position, and scale from the layout.
        /// </summary>
        public PosRotScale GetNextTransform()
        {
            var count = m_handView.CardCount;
            var future = m_layout.FutureCardCount;
            var pos = m_layout.GetPosition(count, count + future);
            return new PosRotScale(pos, Quaternion.Euler(m_layout.GetRotation(pos)), m_layout.Scale);
        }

        public void Clear()
        {
            this.m_handView.Clear();
        }

        readonly HandView m_handView;
        readonly HandViewLayout m_layout;
    }

    /// <summary>
    /// Listeners keyed by a start and end CardKeyLocation pair. A list is created on the first add
    /// and stays in the dictionary after its last entry is removed.
    /// </summary>
    readonly Dictionary<Tuple<CardKeyLocation, CardKeyLocation>, List<Func<CardView, IEnumerator>>> _events = new Dictionary<Tuple<CardKeyLocation, CardKeyLocation>, List<Func<CardView, IEnumerator>>>();

    public void AddEventAtEndOfStep(CardKeyLocation startStep, CardKeyLocation endStep, Func<CardView, IEnumerator> f)
    {
        var key = Tuple.Create(startStep, endStep);
        List<Func<CardView, IEnumerator>> listeners;
        if (!_events.TryGetValue(key, out listeners))
        {
            listeners = new List<Func<CardView, IEnumerator>>();
            _events.Add(key, listeners);
        }
        listeners.Add(f);
    }

    /// <summary>
    /// Removes one occurrence of f, matched by delegate equality; pairs with no list are ignored.
    /// </summary>
    public void RemoveEventAtEndOfStep(CardKeyLocation startStep, CardKeyLocation endStep, Func<CardView, IEnumerator> f)
    {
        var key = Tuple.Create(startStep, endStep);
        List<Func<CardView, IEnumerator>> listeners;
        if (_events.TryGetValue(key, out listeners))
        {
            listeners.Remove(f);
        }
    }

    /// <summary>
    /// Value key for movement listeners. Two keys are equal when from, to and stepIndex all match,
    /// so a freshly built key finds entries added by AddListener.
    /// </summary>
    struct ListenerKey
    {
        public readonly com.pelnerix.omg.data.CardLocation from;
        public readonly com.pelnerix.omg.data.CardLocation to;
        public readonly int stepIndex;

        public ListenerKey(com.pelnerix.omg.data.CardLocation from, com.pelnerix.omg.data.CardLocation to, int stepIndex)
        {
            this.from = from;
            this.to = to;
            this.stepIndex = stepIndex;
        }

        public bool Equals(ListenerKey other)
        {
            return from == other.from && to == other.to && stepIndex == other.stepIndex;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is ListenerKey && Equals((ListenerKey)obj);
        }

        public override int GetHashCode()
        {
            // Combines the three fields by multiplying by 397 and XOR-ing; unchecked lets overflow
            // wrap instead of throwing.
            unchecked
            {
                int hashCode = (int)from;
                hashCode = (hashCode * 397) ^ (int)to;
                hashCode = (hashCode * 397) ^ stepIndex;
                return hashCode;
            }
        }

        public static bool operator ==(ListenerKey left, ListenerKey right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ListenerKey left, ListenerKey right)
        {
            return !left.Equals(right);
        }
    }

    /// <summary>
    /// coroutineCount tracks how many listener coroutines for this key are still running in
    /// Dispatch. It lives on the list, so overlapping dispatches for one key share it.
    /// </summary>
    private class ListenerValueList : List<Func<CardView, IEnumerator>>
    {
        public int coroutineCount;
    }

    private readonly Dictionary<ListenerKey, ListenerValueList> _movementListeners = new Dictionary<ListenerKey, ListenerValueList>();

    public void AddListener(com.pelnerix.omg.data.CardLocation from, com.pelnerix.omg.data.CardLocation to, int stepIndex, Func<CardView, IEnumerator> action)
    {
        var key = new ListenerKey(from, to, stepIndex);
        ListenerValueList listeners;
        if (!_movementListeners.TryGetValue(key, out listeners))
        {
            listeners = new ListenerValueList();
            _movementListeners.Add(key, listeners);
        }
        listeners.Add(action);
    }

    /// <summary>
    /// Removes the whole entry for the key, so every listener under that from, to and step index
    /// goes, whatever action is passed.
    /// </summary>
    public void RemoveListener(com.pelnerix.omg.data.CardLocation from, com.pelnerix.omg.data.CardLocation to, int stepIndex, Func<CardView, IEnumerator> action)
    {
        var key = new ListenerKey(from, to, stepIndex);
        _movementListeners.Remove(key);
    }

    /// <summary>
    /// A single listener's coroutine is yielded inline in the caller's coroutine. Several listeners
    /// are started in parallel, and the caller waits until the shared counter drops to zero.
    /// Listeners returning null are skipped, and a missing key finishes at once.
    /// </summary>
    private IEnumerator Dispatch(com.pelnerix.omg.data.CardLocation from, com.pelnerix.omg.data.CardLocation to, int stepIndex, CardView cardview)
    {
        var key = new ListenerKey(from, to, stepIndex);
        ListenerValueList listeners;
        if (_movementListeners.TryGetValue(key, out listeners))
        {
            if (listeners.Count == 1)
            {
                var action = listeners[0](cardview);
                if (null != action)
                {
                    yield return action;
                }
            }
            else
            {
                foreach (var listener in listeners)
                {
                    var action = listener(cardview);
                    if (null != action)
                    {
                        listeners.coroutineCount++;
                        StartCoroutine(ExecuteListenerAction(listeners, action));
                    }
                }
                while (listeners.coroutineCount > 0)
                {
                    yield return null;
                }
            }
        }
    }

    /// <summary>
    /// Waits for one listener coroutine to finish, then releases its slot in the counter that
    /// Dispatch polls.
    /// </summary>
    private IEnumerator ExecuteListenerAction(ListenerValueList actions, IEnumerator action)
    {
        yield return StartCoroutine(action);
        actions.coroutineCount--;
    }
}
