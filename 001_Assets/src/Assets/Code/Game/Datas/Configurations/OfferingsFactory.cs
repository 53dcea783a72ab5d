using System;
using Assets.Code.Game.Offerings;
using UnityEngine;

namespace Assets.Code.Game.Datas.Configurations
{
    /// <summary>
    /// Asset that picks and instantiates the UI prefab matching an offering's type.
    /// </summary>
    [CreateAssetMenu(fileName = "OfferingsFactory", menuName = "Pelnerix/OMG/Offering Factory")]
    public class OfferingsFactory : ScriptableObject
    {
        private const string k_loadingKey = "ui/offerings";

        [SerializeField] private PrefabPath m_bonusPrefabPath;
        [SerializeField] private PrefabPath m_booksPrefabPath;
        [SerializeField] private PrefabPath m_puzzlePrefabPath;
        [SerializeField] private PrefabPath m_storyPrefabPath;
        [SerializeField] private PrefabPath m_videoPrefabPath;
        [SerializeField] private PrefabPath m_eliacubePrefabPath;
        [SerializeField] private PrefabPath m_questPrefabPath;

        /// <summary>
        /// Instantiate a card representation from an offering and asign it the offering.
        /// </summary>
        /// <param name="inCollection"> is to asign wright fleuron to the offering if in collection. </param>
        public OfferingItemUI CreateItem(Offering offering, bool inCollection)
        {
            OfferingItemUI uiPrefab = SelectPrefab(offering.Type);
            // A prefab path that fails to load, or a prefab without OfferingItemUI, gives null
            // here instead of an exception.
            if (uiPrefab == null)
            {
                return null;
            }

            // The instance is created without a parent; the caller must attach it in the
            // hierarchy.
            OfferingItemUI item = Instantiate(uiPrefab);
            item.Set(offering, inCollection);
            return item;
        }

        /// <summary>
        /// Every OfferingType needs a case here; an unlisted value throws NotImplementedException
        /// rather than returning null. A card offering has no item of its own: null.
        /// </summary>
        private OfferingItemUI SelectPrefab(OfferingType type)
        {
            GameObject gameObject;
            switch (type)
            {
                case OfferingType.Story: gameObject = m_storyPrefabPath.LoadImmediate(k_loadingKey); break;
                case OfferingType.Puzzle: gameObject = m_puzzlePrefabPath.LoadImmediate(k_loadingKey); break;
                case OfferingType.Book: gameObject = m_booksPrefabPath.LoadImmediate(k_loadingKey); break;
                case OfferingType.Video: gameObject = m_videoPrefabPath.LoadImmediate(k_loadingKey); break;
                // Treasure offerings use the bonus prefab.
                case OfferingType.Treasure: gameObject = m_bonusPrefabPath.LoadImmediate(k_loadingKey); break;
                case OfferingType.Eliacube: gameObject = m_eliacubePrefabPath.LoadImmediate(k_loadingKey); break;
                case OfferingType.Quest: gameObject = m_questPrefabPath.LoadImmediate(k_loadingKey); break;
                case OfferingType.Card: return null;
                default: throw new NotImplementedException("[OfferingsFactory] Unhandled OfferingType '" + type + "'.");
            }

            return null != gameObject
                ? gameObject.GetComponent<OfferingItemUI>()
                : null;
        }
    }
}
