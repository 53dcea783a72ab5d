using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

namespace Assets.Code.Game.UI.Mulligan
{
    /// <summary>
    /// sortir le carte de la liste affiché (avec une animation)
    /// </summary>
    public class CardDisplayDiscarding : CardDisplayTween
    {
        public CardDisplayDiscarding()
        {
        }

        /// <summary>
        /// Every card gets the same EndTransform as its target, so all discarded cards end up under
        /// one parent.
        /// </summary>
        public Coroutine StartDiscard(List<CardView> cards)
        {
            // The list is built only to match StartTweenCards, which takes one target per card.
            List<Transform> outsidePositions = cards.Select(c => EndTransform).ToList(); ;

            return StartTweenCards(cards, outsidePositions);
        }
    }
}
