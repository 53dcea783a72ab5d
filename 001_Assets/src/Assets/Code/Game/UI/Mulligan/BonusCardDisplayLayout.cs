/*
 * Plays the bonus card draw. The card is first placed at the drawing start point, then the
 * existing card row slides horizontally while its spacing tightens, and after a pause the bonus
 * card is animated into the bonus slot. It needs a CardDisplayLayout and a CardDisplayDrawing on
 * the same GameObject, which Awake looks up, so StartDrawBonusCard must not run before Awake.
 */
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Extensions;
using UnityEngine;

namespace Assets.Code.Game.UI.Mulligan
{
    public class BonusCardDisplayLayout : MonoBehaviour
    {
        private CardDisplayLayout m_layout;
        private CardDisplayDrawing m_drawing;
        [SerializeField] private Transform m_cardsPosition;
        [SerializeField] private Transform m_bonusPosition;
        [SerializeField] private float m_bonusMoveLayoutDuration = 0.2f;
        [SerializeField] private AnimationCurve m_bonusMoveLayoutCurve = AnimationCurve.Linear(0, 0, 1, 1);
        [SerializeField] private float m_layoutCardSpacing = -300;
        [SerializeField] private float m_bonusApparitionDelay = 0.2f;

        void Awake()
        {
            m_layout = GetComponent<CardDisplayLayout>();
            m_drawing = GetComponent<CardDisplayDrawing>();
        }

        public Coroutine StartDrawBonusCard(CardView card)
        {
            return StartCoroutine(DrawBonusCard(card));
        }

        private IEnumerator DrawBonusCard(CardView card)
        {
            m_drawing.SetCardToBegin(card);

            // repositionne le layout des cartes
            LeanTween.moveX(m_layout.CardsParent.gameObject, m_cardsPosition.position.x, m_bonusMoveLayoutDuration).setEase(m_bonusMoveLayoutCurve);
            // The spacing tween always starts from the configured CardSpacing, because
            // RefreshCardSpacing does not store the value it receives. With the default of -300,
            // the row ends with child 0 on the right, as traced in SpacingEndPositions.
            LeanTween.value(m_layout.CardsParent.gameObject, spacing =>
            {
                m_layout.RefreshCardSpacing(spacing);
            }, m_layout.CardSpacing, m_layoutCardSpacing, m_bonusMoveLayoutDuration).setEase(m_bonusMoveLayoutCurve);

            yield return new WaitForSeconds(m_bonusMoveLayoutDuration + m_bonusApparitionDelay);

            // tire la carte bonus
            yield return m_drawing.StartDrawing(card.Single(), m_bonusPosition.Single());
        }

        public void Reset()
        {
            m_bonusPosition.DestroyAllChildren();
        }
    }
}
