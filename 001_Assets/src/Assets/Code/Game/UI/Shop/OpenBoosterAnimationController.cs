/*
 * Runs the drag-and-click interaction for opening boosters. One pile is kept per BoosterId the
 * player owns; a booster copy can be dragged from a pile onto an altar, or double-clicked to be
 * carried there automatically, and clicks on the copy then lead to an explosion. The State
 * property is the shared state machine: each assignment is pushed to every pile, to the copy on
 * the altar and to onStateChange listeners. The flow goes IDLE, then DRAG once
 * CreateBoosterSacrifice spawns the copy, DROP when the tween onto the altar ends and
 * onBoosterOpen fires, CLICK_1 to CLICK_3 from clicks, and an explosion that destroys the copy;
 * Finish returns to IDLE. In auto-open mode the explosion waits for OnContentCardReceived instead
 * of clicks.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using Assets.Code.Core.Extensions;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace Assets.Code.Game.UI.Shop
{
    public class OpenBoosterAnimationController : MonoBehaviour
    {
        /// <summary>
        /// CLICK_1 to CLICK_3 count clicks on the booster on the altar; reaching CLICK_3 starts the
        /// explosion, and further clicks are ignored.
        /// </summary>
        public enum OpenBoosterState
        {
            IDLE,
            DRAG,
            DROP,
            CLICK_1,
            CLICK_2,
            CLICK_3,
        }

        [SerializeField]
        RectTransform m_altarTransform;

        [SerializeField]
        GameObject m_boosterPileContainer;

        [SerializeField]
        ParticleSystem splosion;

        /// <summary>
        /// Sound hooks, hidden in the Inspector, invoked at drag start, drag cancel, drop, pile
        /// click, the first and second altar clicks and the explosion.
        /// </summary>
        [HideInInspector]
        public UnityEvent BoosterBeginDragSound;

        [HideInInspector]
        public UnityEvent BoosterCancelDragSound;

        [HideInInspector]
        public UnityEvent BoosterDropSound;

        [HideInInspector]
        public UnityEvent BoosterClickSound;

        [HideInInspector]
        public UnityEvent SacrificeClick1Sound;

        [HideInInspector]
        public UnityEvent SacrificeClick2Sound;

        [HideInInspector]
        public UnityEvent SacrificeExplosionSound;

        public event System.Action<OpenBoosterAnimationController.OpenBoosterState> onStateChange;

        public event System.Action<BoosterId> onBoosterOpen;

        public event System.Action onExploding;

        OpenBoosterAnimationController.OpenBoosterState m_currentState;

        /// <summary>
        /// The spawned booster copy being dragged or sitting on the altar; null when none exists.
        /// </summary>
        BoosterAnimationController m_boosterSacrifice;

        /// <summary>
        /// Canvas RectTransform used as the plane for turning pointer screen positions into world
        /// positions.
        /// </summary>
        RectTransform m_draggingPlane;

        BoosterId m_currentBoosterId;

        /// <summary>
        /// Realtime timestamps of the last altar click and last pile click, used for the
        /// 0.25-second double-click checks.
        /// </summary>
        float m_lastSacrificeClick;
        float m_lastPileClick;

        List<BoosterPile> m_piles = new List<BoosterPile>();

        /// <summary>
        /// True only while an auto-open started by a double-click is running; it makes
        /// OnContentCardReceived trigger the explosion and is cleared when any explosion starts.
        /// </summary>
        bool m_autoOpen;

        public RectTransform GetBoosterPileContainer()
        {
            return m_boosterPileContainer.GetComponent<RectTransform>();
        }

        public OpenBoosterState State
        {
            get { return m_currentState; }
            // Every listener gets the new state, so piles and the copy react to any change no
            // matter which method made it.
            set
            {
                m_currentState = value;
                foreach (var pile in m_piles)
                {
                    pile.OnOpenBoosterStateChange(m_currentState);
                }
                if (m_boosterSacrifice != null)
                {
                    m_boosterSacrifice.OnOpenBoosterStateChange(m_currentState);
                }
                onStateChange.SafeInvoke(m_currentState);
            }
        }

        void Awake()
        {
            splosion.Stop();
        }

        public void Init()
        {
            UpdateBoosterCount();
        }

        /// <summary>
        /// The new pile gets the current state straight away so it matches the others. The list is
        /// then sorted by booster Type, highest first (the comparer returns pile2 minus pile1:
        /// types 2 and 0 give a negative result, so type 2 sorts first), and sibling indices are
        /// reassigned so the on-screen order follows the list.
        /// </summary>
        void AddBoosterPile(BoosterId boosterId, int quantity)
        {
            BoosterPile bp = OmgMain.BoostersFactory.GetBoosterPile().GetComponent<BoosterPile>();
            bp.transform.SetParent(m_boosterPileContainer.transform, Vector3.zero, Vector3.one);
            bp.Init(boosterId, (uint)quantity);
            bp.onClick += OnClick;
            bp.onBeginDrag += OnBeginDrag;
            bp.onDrag += OnDrag;
            bp.onEndDrag += OnEndDrag;
            bp.OnOpenBoosterStateChange(m_currentState);
            m_piles.Add(bp);

            m_piles.Sort((pile1, pile2) => (int)GameSingleton.Instance.GetBooster(pile2.BoosterId).Type - (int)GameSingleton.Instance.GetBooster(pile1.BoosterId).Type);

            for (int i = 0, len = m_piles.Count; i < len; i++)
            {
                m_piles[i].transform.SetSiblingIndex(i);
            }
        }

        /// <summary>
        /// Two passes: first a pile is added for every owned booster that has none, then each pile
        /// reads its current quantity (0 when absent) and is either updated or marked for removal.
        /// A booster listed with quantity 0 gets a pile in the first pass that the second pass
        /// removes.
        /// </summary>
        public void UpdateBoosterCount()
        {

            //Add pile
            foreach (var pair in OmgMain.PlayerProfile.Boosters)
            {
                var booster = pair.Key;
                var quantity = pair.Value;
                if (!m_piles.Any(pile => pile.BoosterId.Equals(booster)))
                {
                    AddBoosterPile(booster, quantity);
                }
            }

            List<BoosterPile> toDestroy = new List<BoosterPile>();
            foreach (BoosterPile pile in m_piles)
            {
                int value = OmgMain.PlayerProfile.Boosters.GetIfExists((BoosterId)pile.BoosterId.Value, 0);
                if (value == 0)
                {
                    toDestroy.Add(pile);
                }
                else
                {
                    pile.SetQuantity((uint)value);
                }
            }

            // Removal happens after the loop because removing from m_piles inside its own foreach
            // would throw.
            foreach (BoosterPile pile in toDestroy)
            {
                m_piles.Remove(pile);
                Destroy(pile.gameObject);
            }
        }

        /// <summary>
        /// A second click within 0.25 s of the previous pile click while IDLE starts an auto-open;
        /// clicks at 1.00 and 1.20 s qualify, 1.00 and 1.30 s do not. The timestamp is shared by
        /// all piles and updated on every click.
        /// </summary>
        public void OnClick(BoosterPile boosterPile, PointerEventData eventData)
        {
            if (m_currentState == OpenBoosterState.IDLE && Time.realtimeSinceStartup - m_lastPileClick < 0.25)
            {
                StartCoroutine(AutoConsumeBooster(boosterPile, eventData));
            }
            m_lastPileClick = Time.realtimeSinceStartup;
            BoosterClickSound.SafeInvoke();
        }

        /// <summary>
        /// Spawns the copy and enters DRAG like a real drag, waits 0.2 s, then carries it to the
        /// altar over 0.5 s without testing where the pointer is.
        /// </summary>
        IEnumerator AutoConsumeBooster(BoosterPile boosterPile, PointerEventData eventData)
        {
            if (m_currentState != OpenBoosterState.IDLE)
            {
                yield break;
            }
            if (!CreateBoosterSacrifice(boosterPile, eventData))
            {
                yield break;
            }
            m_autoOpen = true;
            State = OpenBoosterState.DRAG;
            yield return new WaitForSeconds(0.2f);

            FinishDrag(0.5f);
        }

        /// <summary>
        /// Drags are only accepted from IDLE, so a second booster cannot be picked up while one is
        /// in play; if no copy can be created the state stays IDLE.
        /// </summary>
        public void OnBeginDrag(BoosterPile boosterPile, PointerEventData eventData)
        {
            if (m_currentState != OpenBoosterState.IDLE)
            {
                return;
            }

            if (!CreateBoosterSacrifice(boosterPile, eventData))
            {
                return;
            }
            State = OpenBoosterState.DRAG;

            BoosterBeginDragSound.SafeInvoke();
        }

        /// <summary>
        /// Fails, changing nothing, when neither this object nor any parent has a Canvas. Otherwise
        /// it spawns the booster type's open-booster prefab under that canvas as the last sibling
        /// so it draws on top, grows it from 0.5 to 1.2 over 0.2 s and moves it to the pointer.
        /// </summary>
        bool CreateBoosterSacrifice(BoosterPile boosterPile, PointerEventData eventData)
        {
            Canvas targetCanvas = FindInParents<Canvas>(gameObject);

            if (targetCanvas == null)
            {
                return false;
            }

            m_boosterSacrifice = Instantiate(GameSingleton.Instance.GetBooster(boosterPile.BoosterId).GetOpenBoosterPrefab()).GetComponent<BoosterAnimationController>();
            m_boosterSacrifice.gameObject.transform.SetParent(targetCanvas.transform, Vector3.zero, Vector3.one);
            m_boosterSacrifice.transform.SetAsLastSibling();
            m_boosterSacrifice.onClick += OnSacrificeClick;
            m_boosterSacrifice.Sacrifice = true;
            m_currentBoosterId = boosterPile.BoosterId;
            m_boosterSacrifice.transform.localScale = Vector3.one * 0.5f;
            LeanTween.scale(m_boosterSacrifice.gameObject, Vector3.one * 1.2f, 0.2f).setEase(LeanTweenType.easeOutBack);
            m_draggingPlane = targetCanvas.transform as RectTransform;
            SetDraggedPosition(eventData);
            // When the last booster of a pile is picked up its image is hidden so the pile looks
            // empty; CancelDrag shows it again.
            if (boosterPile.Quantity == 1)
            {
                boosterPile.ShowBooster(false);
            }

            return true;
        }

        /// <summary>
        /// DROP goes to CLICK_1; from CLICK_1 a click within 0.25 s of the previous altar click
        /// jumps to CLICK_3, otherwise CLICK_2; CLICK_2 goes to CLICK_3; CLICK_3 returns at once.
        /// In IDLE or DRAG the state is left unchanged.
        /// </summary>
        public void OnSacrificeClick()
        {
            switch (m_currentState)
            {
                case OpenBoosterState.DROP:
                    State = OpenBoosterState.CLICK_1;
                    break;
                case OpenBoosterState.CLICK_1:
                    State = Time.realtimeSinceStartup - m_lastSacrificeClick < 0.25 ? OpenBoosterState.CLICK_3 : OpenBoosterState.CLICK_2;
                    break;
                case OpenBoosterState.CLICK_2:
                    State = OpenBoosterState.CLICK_3;
                    break;
                case OpenBoosterState.CLICK_3:
                    return;
            }

            // Sounds follow the new state; CLICK_3 gets no click sound because TriggerExplosion
            // plays the explosion sound.
            switch (m_currentState)
            {
                case OpenBoosterState.CLICK_1:
                    SacrificeClick1Sound.SafeInvoke();
                    break;
                case OpenBoosterState.CLICK_2:
                    SacrificeClick2Sound.SafeInvoke();
                    break;
            }

            if (State == OpenBoosterState.CLICK_3)
            {
                m_autoOpen = false;
                StartCoroutine(TriggerExplosion());
            }

            m_lastSacrificeClick = Time.realtimeSinceStartup;
        }

        public void OnContentCardReceived()
        {
            // Only acts during an auto-open, where the explosion happens once the contents arrive.
            if (m_autoOpen)
            {
                State = OpenBoosterState.CLICK_3;
                StartCoroutine(TriggerExplosion());
                m_autoOpen = false;
            }
        }

        /// <summary>
        /// The sound plays first and the particle effect, onExploding and destruction of the copy
        /// follow 0.6 s later. The state stays CLICK_3 until Finish is called.
        /// </summary>
        IEnumerator TriggerExplosion()
        {
            SacrificeExplosionSound.SafeInvoke();
            yield return new WaitForSeconds(0.6f);
            splosion.Stop();
            splosion.Play();
            onExploding.SafeInvoke();
            Destroy(m_boosterSacrifice.gameObject);
            m_boosterSacrifice = null;
        }

        public void Finish()
        {
            State = OpenBoosterState.IDLE;
        }

        public void OnDrag(BoosterPile pile, PointerEventData data)
        {
            if (m_currentState != OpenBoosterState.DRAG)
            {
                return;
            }
            if (m_boosterSacrifice != null)
            {
                SetDraggedPosition(data);
            }
        }

        /// <summary>
        /// Places the copy where the pointer meets the canvas plane and aligns it with the canvas
        /// rotation; if that point cannot be computed the copy stays where it was.
        /// </summary>
        void SetDraggedPosition(PointerEventData data)
        {
            var rt = m_boosterSacrifice.transform;
            Vector3 globalMousePos;
            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(m_draggingPlane, data.position, data.pressEventCamera, out globalMousePos))
            {
                rt.position = globalMousePos;
                rt.rotation = m_draggingPlane.rotation;
            }
        }

        /// <summary>
        /// A release over the altar rectangle completes the drop over 0.3 s; a release anywhere
        /// else sends the copy back to its pile.
        /// </summary>
        public void OnEndDrag(BoosterPile boosterPile, PointerEventData eventData)
        {
            if (m_currentState != OpenBoosterState.DRAG)
            {
                return;
            }

            if (m_boosterSacrifice != null)
            {
                if (RectTransformUtility.RectangleContainsScreenPoint(m_altarTransform, eventData.position, eventData.pressEventCamera))
                {
                    FinishDrag(0.3f);
                }
                else
                {
                    CancelDrag(boosterPile);
                }
            }
        }

        /// <summary>
        /// Shrinks the copy and moves it back to the pile over 0.1 s. Only when the tween completes
        /// is the pile image restored, the copy destroyed and IDLE set, so the state stays DRAG and
        /// new drags are refused during the return.
        /// </summary>
        void CancelDrag(BoosterPile boosterPile)
        {
            LeanTween.scale(m_boosterSacrifice.gameObject, new Vector3(0.5f, 0.5f, 0.5f), 0.1f).setEase(LeanTweenType.easeOutBack);
            LTDescr tween = LeanTween.move(m_boosterSacrifice.gameObject, boosterPile.transform.position, 0.1f);
            tween.setOnComplete(() =>
            {
                boosterPile.ShowBooster(true);
                Destroy(m_boosterSacrifice.gameObject);
                m_boosterSacrifice = null;
                State = OpenBoosterState.IDLE;
            });
            BoosterCancelDragSound.SafeInvoke();
        }

        void FinishDrag(float duration = 0.1f)
        {
            // Reparenting keeps the world position, so the move tween to local zero starts from
            // where the copy was released.
            m_boosterSacrifice.transform.SetParent(m_altarTransform, true);
            LTDescr tween = LeanTween.moveLocal(m_boosterSacrifice.gameObject, Vector3.zero, duration).setEase(LeanTweenType.easeInOutCubic);
            // DROP and onBoosterOpen wait for the end of the move, so clicks on the copy while it
            // travels are ignored.
            tween.setOnComplete(() =>
            {
                State = OpenBoosterState.DROP;
                onBoosterOpen.SafeInvoke(m_currentBoosterId);
            });
            LeanTween.scale(m_boosterSacrifice.gameObject, Vector3.one * 0.8f, duration).setEase(LeanTweenType.easeOutBack);
            BoosterDropSound.SafeInvoke();
        }

        /// <summary>
        /// Checks the object itself, then walks up the parents and returns the first component of
        /// type T found, or null when there is none or go is null.
        /// </summary>
        public static T FindInParents<T>(GameObject go) where T : Component
        {
            if (go == null)
            {
                return null;
            }
            var comp = go.GetComponent<T>();

            if (comp != null)
            {
                return comp;
            }

            Transform t = go.transform.parent;
            while (t != null && comp == null)
            {
                comp = t.gameObject.GetComponent<T>();
                t = t.parent;
            }
            return comp;
        }
    }
}
