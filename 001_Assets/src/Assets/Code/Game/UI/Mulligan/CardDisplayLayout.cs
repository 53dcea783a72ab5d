/*
 * Computes evenly spaced, centred horizontal positions for cards and manages the row of
 * placeholder transforms under the cards parent, which other components tween cards into.
 * CreateTransform builds the placeholders, GetTransforms picks some of them by child index, and
 * RefreshCardSpacing re-spaces every current child in place.
 */
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

namespace Assets.Code.Game.UI.Mulligan
{
    public class CardDisplayLayout : MonoBehaviour
    {
        [SerializeField] private Transform m_cardsParent;
        [SerializeField] private float m_cardSpacing = 50.0f;

        public Transform CardsParent
        {
            get
            {
                return m_cardsParent;
            }
            set
            {
                m_cardsParent = value;
            }
        }

        public float CardSpacing
        {
            get
            {
                return m_cardSpacing;
            }
        }

        public static IEnumerable<Vector3> SpacingEndPositions(Vector3 center, float cardSpacing, int childCount)
        {
            // Centres the row on center.x. With spacing 50 and 3 cards, startX is -50, giving x =
            // -50, 0, 50. A count of 0 yields nothing, and a negative spacing lists the positions
            // right to left.
            float startX = -cardSpacing * (childCount - 1) * 0.5f + center.x;

            for (int i = 0; i < childCount; i++)
            {
                float x = startX + i * cardSpacing;

                yield return new Vector3(x, center.y, center.z);
            }
        }

        public List<Transform> CreateTransform(int count)
        {
            // Old placeholders are removed before new ones are built at the configured spacing
            // around the parent origin.
            m_cardsParent.DestroyAllChildren();

            List<Transform> transforms = new List<Transform>();
            foreach (Vector3 endPos in SpacingEndPositions(Vector3.zero, m_cardSpacing, count))
            {
                GameObject card = new GameObject("_card_pos");
                card.AddComponent<RectTransform>();

                card.transform.SetParent(m_cardsParent, false);
                card.transform.localPosition = endPos;
                card.transform.rotation = Quaternion.identity;
                card.transform.localScale = Vector3.one;
                card.layer = m_cardsParent.gameObject.layer;

                transforms.Add(card.transform);
            }

            return transforms;
        }

        public void RefreshCardSpacing(float cardSpacing)
        {
            int childCount = m_cardsParent.transform.childCount;
            Vector3[] endPositions = SpacingEndPositions(Vector3.zero, cardSpacing, childCount).ToArray();

            for (int i = 0; i < childCount; i++)
            {
                Transform card = m_cardsParent.transform.GetChild(i);
                card.transform.localPosition = endPositions[i];
            }
        }

        public List<Transform> GetTransforms(List<int> indexes)
        {
            int nbIndexes = indexes.Count;

            List<Transform> endTransforms = new List<Transform>(nbIndexes);
            for (int i = 0; i < nbIndexes; i++)
            {
                // Each index is a child position under the cards parent and must be below its
                // child count, else GetChild throws. The result keeps the order of the indexes
                // list.
                endTransforms.Add(m_cardsParent.transform.GetChild(indexes[i]));
            }

            return endTransforms;
        }
    }
}
