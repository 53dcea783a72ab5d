/*
 * Animates cards one after another through a three-stage move: a vertical slide to the outside
 * height, then a reparent and horizontal jump to the target slot while staying at that height,
 * then a vertical slide onto the slot. Begin, Outside and End chain as nested coroutines, each
 * waiting out its own duration, and Begin and End fire the begin and end sound events. The drawing
 * and discarding subclasses supply the target transforms.
 */
using System.Collections;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.UI.Mulligan;
using UnityEngine;
using UnityEngine.Events;

namespace Assets.Code.Game.UI.Mulligan
{
    public class CardDisplayTween : MonoBehaviour
    {
        [SerializeField, Space(10)] private Transform m_beginTransform;
        [SerializeField, Space(10)] private Transform m_outsidePosition;
        [SerializeField, Space(10)] private Transform m_endTransform;

        [HideInInspector]
        public UnityEvent BeginSound;
        [HideInInspector]
        public UnityEvent EndSound;

        [SerializeField] private float m_delayBetweenEachCard = 0.1f;
        [SerializeField] private float m_beginDuration = 0.2f;
        [SerializeField] private AnimationCurve m_beginCurve = AnimationCurve.Linear(0, 0, 1, 1);
        [SerializeField] private float m_waitingOutsideScreenDuration = 0.2f;
        [SerializeField] private float m_endDuration = 0.2f;
        [SerializeField] private AnimationCurve m_endCurve = AnimationCurve.Linear(0, 0, 1, 1);

        public float BeginDuration
        {
            get
            {
                return m_beginDuration;
            }
        }

        public float WaitingOutsideScreenDuration
        {
            get
            {
                return m_waitingOutsideScreenDuration;
            }
        }

        public float EndDuration
        {
            get
            {
                return m_endDuration;
            }
        }

        public Transform BeginTransform
        {
            get
            {
                return m_beginTransform;
            }
            set
            {
                m_beginTransform = value;
            }
        }

        public Transform EndTransform
        {
            get
            {
                return m_endTransform;
            }
            set
            {
                m_endTransform = value;
            }
        }

        public Coroutine StartTweenCards(IList<CardView> cards, IList<Transform> endTransforms)
        {
            return StartCoroutine(TweenCards(cards, endTransforms));
        }

        IEnumerator TweenCards(IList<CardView> cards, IList<Transform> endTransforms)
        {
            // Every card but the last is started and followed by a fixed delay, and the last one
            // is yielded on. Since each card's sequence has the same length, the returned
            // coroutine ends once every card has landed. Zero cards finish at once, and
            // endTransforms needs at least as many entries as cards.
            int cardCount = cards.Count;
            for (int i = 0; i < cardCount; i++)
            {
                if (i < cardCount - 1)
                {
                    Tween(cards[i], endTransforms[i]);
                    yield return new WaitForSeconds(m_delayBetweenEachCard);
                }
                else
                {
                    yield return Tween(cards[i], endTransforms[i]);
                }
            }
        }

        Coroutine Tween(CardView card, Transform endTransform)
        {
            return StartCoroutine(Begin(card, endTransform));
        }

        IEnumerator Begin(CardView card, Transform endTransform)
        {
            BeginSound.SafeInvoke();
            // Only Y moves here, to the outside marker's world height; X and Z are left for
            // Outside.
            LeanTween.moveY(card.gameObject, m_outsidePosition.position.y, m_beginDuration).setEase(m_beginCurve);

            yield return new WaitForSeconds(m_beginDuration);

            // start outside
            yield return StartCoroutine(Outside(card, endTransform));
        }

        IEnumerator Outside(CardView card, Transform endTransform)
        {
            // The world position is read before SetParent, because reparenting with
            // worldPositionStays false changes it. The card is then placed at the slot's X and Z,
            // kept at the outside height, and given the slot's layer.
            Vector3 pos = card.transform.position;
            Vector3 endPos = endTransform.position;

            card.transform.SetParent(endTransform, false);
            card.gameObject.layer = endTransform.gameObject.layer;
            card.transform.position = new Vector3(endPos.x, pos.y, endPos.z);

            yield return new WaitForSeconds(m_waitingOutsideScreenDuration);

            // start end
            yield return StartCoroutine(End(card, endTransform));
        }

        IEnumerator End(CardView card, Transform endTransform)
        {
            EndSound.SafeInvoke();
            // Lands the card on the slot's world Y; with X and Z already matching, the card ends
            // exactly on the slot.
            LeanTween.moveY(card.gameObject, endTransform.position.y, m_endDuration).setEase(m_endCurve);
            yield return new WaitForSeconds(m_endDuration);
        }
    }
}
