/*
 * Draws cards into the displayed list by running the shared tween sequence, and can first park a
 * card at the start point so the sequence begins from there.
 */
using System.Collections;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

namespace Assets.Code.Game.UI.Mulligan
{
    /// <summary>
    /// pioche la carte de la liste affiché avec une animation
    /// </summary>
    public class CardDisplayDrawing : CardDisplayTween
    {
        public CardDisplayDrawing()
        {
        }

        public Coroutine StartDrawing(IList<CardView> cards, IList<Transform> endTransforms)
        {
            return StartTweenCards(cards, endTransforms);
        }

        public void SetCardToBegin(CardView card)
        {
            Transform beginTransform = BeginTransform;

            if (beginTransform == null)
                return;

            // Skipped when no begin transform is set; otherwise the card takes the begin layer so
            // it renders there.
            card.transform.SetParent(beginTransform, false);
            card.gameObject.layer = beginTransform.gameObject.layer;
            card.transform.Reset();
        }
    }
}
