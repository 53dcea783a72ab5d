/*
 * Builds fresh booster game objects for the shop and for a pile display by loading a prefab and
 * cloning it. Each of the three shop variants fills its serialized path pattern with the booster
 * id and loads the result through the asset-bundle manager, always passing "boosters" as the first
 * argument. The pile uses a serialized prefab path instead. Each public call returns a new
 * instance owned by the caller, or null when no prefab loads.
 */
using System;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using Assets.Code.Core.Extensions;

using Object = UnityEngine.Object;
using GameObject = UnityEngine.GameObject;
using Sprite = UnityEngine.Sprite;
using SpriteRenderer = UnityEngine.SpriteRenderer;


namespace Assets.Code.Game.Datas.Configurations
{
    public class BoostersFactory : UnityEngine.ScriptableObject
    {
        #region SerializedField
        /// <summary>
        /// Path pattern passed to string.Format with the id as argument {0}. string.Format throws
        /// on a null pattern, so this must be set in the asset.
        /// </summary>
        [UnityEngine.SerializeField]
        private string m_shopBoosterPath = null;

        [UnityEngine.SerializeField]
        private string m_shopPackBoosterPath = null;

        [UnityEngine.SerializeField]
        private string m_shopDetailsBoosterPath = null;

        [UnityEngine.SerializeField]
        private PrefabPath m_boosterPilePrefabPath = null;
        #endregion

        #region public functions
        public GameObject GetShopArticle(BoosterId id)
        {
            GameObject prefab = this.SelectShopArticlePrefab(id);
            
            if (prefab == null)
                return null;

            // Each call clones the loaded prefab, so two calls give two independent objects.
            return Object.Instantiate(prefab) as GameObject;
        }

        public GameObject GetShopPackArticle(BoosterId id)
        {
            GameObject prefab = this.SelectShopPackArticlePrefab(id);

            if (prefab == null)
                return null;

            return Object.Instantiate(prefab) as GameObject;
        }

        public GameObject GetShopDetailsArticle(BoosterId id)
        {
            GameObject prefab = this.SelectShopDetailsArticlePrefab(id);

            if (prefab == null)
                return null;

            
            return Object.Instantiate(prefab) as GameObject;
        }

        public GameObject GetBoosterPile()
        {

            // Passes the same "boosters" argument as the shop articles. A null result makes the
            // method return null instead of throwing.
            GameObject prefab = m_boosterPilePrefabPath.LoadImmediate("boosters");
            if (prefab == null)
                return null;

            return Object.Instantiate(prefab) as GameObject;
        }
        #endregion

        private GameObject SelectShopArticlePrefab(BoosterId id)
        {
            // For a pattern such as "shop/{0}", an id whose string form is A gives "shop/A".
            return LoadPrefabFromPath(string.Format(m_shopBoosterPath, id));
        }

        private GameObject SelectShopPackArticlePrefab(BoosterId id)
        {
            return LoadPrefabFromPath(string.Format(m_shopPackBoosterPath, id));
        }

        private GameObject SelectShopDetailsArticlePrefab(BoosterId id)
        {
            return LoadPrefabFromPath(string.Format(m_shopDetailsBoosterPath, id));
        }

        private static GameObject LoadPrefabFromPath(string path)
        {
            return AssetBundleManager.LoadAssetImmediate<GameObject>("boosters", path);
        }
    }
}
