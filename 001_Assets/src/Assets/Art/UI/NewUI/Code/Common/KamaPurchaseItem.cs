/*
 * One purchasable pack tile: Init fills its labels and description from a shop Article, and
 * clicking its button raises onBuyRequest with the tile itself. The button is enabled once Init
 * has supplied an article, and only while SetInteractable has not disabled it. Until Init runs,
 * Awake shows placeholder dashes with the button off.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Haapi.model.shop;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Common
{
    public class KamaPurchaseItem : MonoBehaviour
    {
        [SerializeField]
        private int m_kamaValue;
        [SerializeField]
        private Text m_kamaText;
        [SerializeField]
        private Text m_price;
        [SerializeField]
        private Text m_priceCurrency;
        [SerializeField]
        private Button m_button;
        [SerializeField]
        private UnityEngine.UI.Image m_image;
        [SerializeField]
        private GameObject m_descriptionContainer;
        [SerializeField]
        private Text m_description;

        public event Action<KamaPurchaseItem> onBuyRequest;

        private Article m_article;

        /// <summary>
        /// True after SetInteractable(false); keeps the button off even though an article is set.
        /// </summary>
        private bool m_overrideDisableButton;

        /// <summary>
        /// Marks that Init has run, so an Awake that comes later does not overwrite the filled
        /// labels with placeholders.
        /// </summary>
        private bool m_init;

        public Article Article
        {
            get { return m_article; }
        }

        public int KamaValue
        {
            get { return m_kamaValue; }
        }

        public Sprite Sprite
        {
            get { return m_image.sprite; }
        }

        private void Awake()
        {
            m_button.onClick.AddListener(() =>
            {
                onBuyRequest.SafeInvoke(this);
            });

            if (!m_init)
            {
                m_price.text = "-";
                m_kamaText.text = "-";
                m_button.interactable = false;
            }

        }

        private void CheckValidity()
        {
            if (m_article != null) {
                m_button.interactable = !m_overrideDisableButton;
            }
        }

        public void Init(Article article)
        {
            m_init = true;
            m_button.interactable = true;

            m_article = article;

            // Reads the pack amount from the first action of the first reference, so the article
            // must carry at least one of each.
            m_kamaText.text = article.references[0].reference_gameaction.data.definition.actions[0].quantity.ToString();

            m_price.text = GetPriceText(article);
            m_priceCurrency.text = GetPriceCurrency(article);

            // The description container is hidden when the subtitle is null or empty.
            m_descriptionContainer.SetActive(!string.IsNullOrEmpty(article.subtitle));
            m_description.text = article.subtitle;

            CheckValidity();
        }

        private string GetPriceCurrency(Article article)
        {
            if (!article.price.HasValue)
            {
                return string.Empty;
            }


            return article.currency.GetSymbolCharacter();
        }

        private static string GetPriceText(Article article)
        {
            if (!article.price.HasValue)
            {
                return "-";
            }

            // Two fixed decimals using the current culture's separator, e.g. 4.5 becomes 4.50.
            return article.price.Value.ToString("0.00");
        }

        public void SetInteractable(bool interactable)
        {
            // Stored negated so CheckValidity can combine it with the presence of an article;
            // calling this before Init only records the flag.
            m_overrideDisableButton = !interactable;

            CheckValidity();
        }
    }
}
