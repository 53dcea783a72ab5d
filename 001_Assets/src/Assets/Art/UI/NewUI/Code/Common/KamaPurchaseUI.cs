/*
 * Shop panel for five fixed kama packs. Awake wires each pack's buy request, then runs a shop
 * loader that either fills the packs from the profile's backoffice shop items and raises OnOpened,
 * or shows a no-response alert and destroys the panel. A buy request remembers the pack, disables
 * all five buttons and hands the article to IAPManager. The buttons come back on success, error,
 * completion or when the one-click UI closes, and completion also opens the IAP UI with the pack's
 * sprite and the order id.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.UI;
using Assets.Code.Game.UI.Shop;
using Assets.Code.Game.UI.Shop.OneClick;
using Assets.Code.Game.Extensions;
using Assets.Code.Core.Haapi.model;
using Assets.Code.Core.Haapi.model.shop;
using UnityEngine;

namespace Assets.Art.UI.NewUI.Code.Common
{
    public class KamaPurchaseUI : MonoBehaviour
    {
        private int m_shopLoadTries;

        [SerializeField]
        private KamaPurchaseItem m_kamaPack1;

        [SerializeField]
        private KamaPurchaseItem m_kamaPack2;

        [SerializeField]
        private KamaPurchaseItem m_kamaPack3;

        [SerializeField]
        private KamaPurchaseItem m_kamaPack4;

        [SerializeField]
        private KamaPurchaseItem m_kamaPack5;

        [SerializeField]
        private GameObject m_confirmContainer;

        [SerializeField]
        private UnityEngine.UI.Image m_confirmImage;

        [SerializeField]
        private UnityEngine.UI.Text m_confirmText;

        [SerializeField]
        private UnityEngine.UI.Button m_confirmButton;

        [SerializeField]
        private UnityEngine.UI.Button m_cancelButton;

        [SerializeField]
        private OneClickUI m_oneClickUI;

        [SerializeField]
        private IAPUI m_IAP_UI;

        private HaapiShopLoader m_haapiShopLoader;
        /// <summary>
        /// Pack whose purchase is in flight; IAPDone reads its sprite, so it is set before Buy is
        /// called.
        /// </summary>
        private KamaPurchaseItem m_currentPurchase;

		#region Events

		public event Action OnOpened;

		#endregion

		private void Awake()
        {
            m_confirmContainer.SetActive(false);

            m_kamaPack1.onBuyRequest += OnBuyRequest;
            m_kamaPack2.onBuyRequest += OnBuyRequest;
            m_kamaPack3.onBuyRequest += OnBuyRequest;
            m_kamaPack4.onBuyRequest += OnBuyRequest;
            m_kamaPack5.onBuyRequest += OnBuyRequest;
            m_oneClickUI.OnClose += OnOneClickUIClose;
            m_oneClickUI.gameObject.SetActive(false);

            // The loader calls LoadUI when the shop loads and DisplayShopError when it fails.
            m_haapiShopLoader = new HaapiShopLoader(LoadUI, DisplayShopError, false);
            m_haapiShopLoader.Run();
        }

        private void OnDestroy()
        {
        }

        public void Close()
        {
		}

        private void LoadUI()
        {
            InitArticles();

			OnOpened.SafeInvoke();
		}

        private void InitArticles()
        {
            InitArticle("com.pelnerix.krosmaga.kamapack1", m_kamaPack1);
            InitArticle("com.pelnerix.krosmaga.kamapack2", m_kamaPack2);
            InitArticle("com.pelnerix.krosmaga.kamapack3", m_kamaPack3);
            InitArticle("com.pelnerix.krosmaga.kamapack4", m_kamaPack4);
            InitArticle("com.pelnerix.krosmaga.kamapack5", m_kamaPack5);
        }

        /// <summary>
        /// A pack whose key is missing from the shop items stays uninitialised, keeping its dashes
        /// and disabled button.
        /// </summary>
        private static void InitArticle(string key, KamaPurchaseItem item)
        {
            Article article;
            if (OmgMain.PlayerProfile.HaapiShopManager.BackofficeShopItem.TryGetValue(key, out article))
            {
                item.Init(article);
            }
        }

        /// <summary>
        /// Disabling turns every pack off; enabling again only turns back on packs that already
        /// hold an article.
        /// </summary>
        private void OverrideButtonInteractivity(bool disable)
        {
            m_kamaPack1.SetInteractable(!disable);
            m_kamaPack2.SetInteractable(!disable);
            m_kamaPack3.SetInteractable(!disable);
            m_kamaPack4.SetInteractable(!disable);
            m_kamaPack5.SetInteractable(!disable);
        }

        private void OnBuyRequest(KamaPurchaseItem item)
        {
            m_currentPurchase = item;
            Debug.Log("OnBuyRequest");

            // Locks all packs before the purchase starts so no second buy can be requested while
            // this one is pending.
            OverrideButtonInteractivity(true);
            IAPManager.Instance.Buy(item.Article, IAPBuySuccess, IAPBuyError, IAPDone);
        }

        private void IAPDone(long orderId)
        {
            m_IAP_UI.Initialize(m_currentPurchase.Sprite, orderId);

            m_IAP_UI.Open();

            OverrideButtonInteractivity(false);
        }

        private void IAPBuyError(BuyError obj)
        {
            Debug.Log("[IAP]Buy error " + (obj != null ? obj.reason + " " + obj.order_id : string.Empty));
            OverrideButtonInteractivity(false);
        }

        private void IAPBuySuccess(BuyResult obj)
        {
            Debug.Log("[IAP]Buy success ");
            OverrideButtonInteractivity(false);
        }

        private void OnOneClickUIClose()
        {
            OverrideButtonInteractivity(false);
        }

        private void DisplayShopError()
        {
            PopupInfoUI alert = PopupInfoUI.DisplayAlert(GameSingleton.GetText(i18nTextKey.SHOP_NO_RESPONSE), GameSingleton.GetText(i18nTextKey.SHOP_NO_RESPONSE), GameSingleton.GetText(i18nTextKey.OK), true);
            alert.setOnOkAction(alert.Close);

            // The panel removes itself after raising the alert, as it has no articles to show.
            Destroy(gameObject);
        }
    }
}
