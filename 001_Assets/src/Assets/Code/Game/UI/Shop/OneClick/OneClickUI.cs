/*
 * Drives a one-click purchase dialog through its steps. When the menu finishes opening it shows
 * either a no-token panel or a confirm panel, then requests an order, asks for a security code,
 * validates it and shows a result. Each server call goes through the shop manager with success and
 * error callbacks, and buttons are locked while the confirm or validate call is pending. Steps are
 * switched by Animator triggers after the child panel has been filled with SetInfo. The order
 * returned by the confirm step is kept for the validate, resend, result and pending-completion
 * steps, and a pending-order event from the shop manager can switch the result to complete while
 * the dialog is open.
 */
using System.Collections;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Game.Shop;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Shop.OneClick
{
    public class OneClickUI : AnimatedMenu
    {
        [SerializeField]
        OneClickConfirmPurchaseUI m_confirmPurchaseUI;

        [SerializeField]
        OneClickSecurityCodeUI m_securityCodeUI;

        [SerializeField]
        OneClickResultUI m_resultUI;

        [SerializeField]
        OneClickNoTokenAvailableUI m_noTokenAvailableUI;

        [SerializeField]
        GameObject m_loading;

        [SerializeField]
        Button m_closeButton;

        [SerializeField]
        ParticleSystem m_purchaseKamaFX;

        /// <summary>
        /// Write-only switch that sets the close button and the buttons of the security-code and
        /// confirm panels together, so one assignment locks or unlocks the whole dialog around a
        /// request.
        /// </summary>
        public bool EnableButtons { set {
            m_closeButton.interactable = value;
            m_securityCodeUI.EnableButtons = value;
            m_confirmPurchaseUI.EnableButtons = value;
        }}

        /// <summary>
        /// Stored by SetInfo before opening and read by CheckInfo, ConfirmPurchase and the result
        /// steps.
        /// </summary>
        Article m_article;

        Sprite m_sprite;

        /// <summary>
        /// Set when the confirm call succeeds; the validate, resend, result and pending-completion
        /// handlers all read it.
        /// </summary>
        OneClickOrder m_currentOrder;

        /// <summary>
        /// Raised as soon as validation succeeds, before the delayed PROCESSING result appears.
        /// </summary>
        public event System.Action OnPurchaseSuccess;

        /// <summary>
        /// Wires every panel event once and starts with all panels and the loading object hidden;
        /// the choice of the first panel is deferred to CheckInfo, which runs when OnOpenComplete
        /// fires.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            m_purchaseKamaFX.Stop();

            m_closeButton.onClick.AddListener(Close);
            m_noTokenAvailableUI.onRedirect += Close;
            m_confirmPurchaseUI.onPurchase += ConfirmPurchase;
            m_securityCodeUI.onReSendCode += ResendCode;
            m_securityCodeUI.onContinue += ValidateOrder;
            m_resultUI.onContinue += FinishOrder;

            // Lets a completion reported later by the shop manager update this dialog; the handler
            // is removed again in Close.
            OmgMain.PlayerProfile.HaapiShopManager.OnPendingOrderComplete += OnPendingOrderComplete;

            m_confirmPurchaseUI.gameObject.SetActive(false);
            m_securityCodeUI.gameObject.SetActive(false);
            m_resultUI.gameObject.SetActive(false);
            m_noTokenAvailableUI.gameObject.SetActive(false);
            m_loading.gameObject.SetActive(false);

            OnOpenComplete += CheckInfo;
        }

        public override void Close()
        {
            // The base close runs first, then the pending-order handler is detached so closed
            // dialogs ignore completions.
            base.Close();
            OmgMain.PlayerProfile.HaapiShopManager.OnPendingOrderComplete -= OnPendingOrderComplete;
        }

        /// <summary>
        /// Resets buttons and hides every panel on each call so a reused dialog starts fresh, and
        /// stores the article and sprite before Open so CheckInfo sees them when the open
        /// completes.
        /// </summary>
        public void SetInfo(Article article, Sprite sprite)
        {
            EnableButtons = true;

            m_confirmPurchaseUI.gameObject.SetActive(false);
            m_securityCodeUI.gameObject.SetActive(false);
            m_resultUI.gameObject.SetActive(false);
            m_noTokenAvailableUI.gameObject.SetActive(false);
            m_loading.gameObject.SetActive(false);

            m_article = article;
            m_sprite = sprite;
            Open();
        }

        void CheckInfo()
        {
            // Without a default one-click token there is nothing to pay with, so the no-token
            // panel is shown instead of the confirm panel.
            if (OmgMain.PlayerProfile.HaapiShopManager.DefaultOneClickToken == null)
            {
                m_noTokenAvailableUI.SetInfo(m_article);
                Animator.SetTrigger("NoToken");
                return;
            }

            m_confirmPurchaseUI.SetInfo(m_sprite, m_article);
            Animator.SetTrigger("ConfirmPurchase");
        }

        void ConfirmPurchase()
        {
            var shopManager = OmgMain.PlayerProfile.HaapiShopManager;
            // Uses the default token that CheckInfo found. A BuyError only logs and re-enables
            // buttons, leaving the confirm panel up for another attempt.
            shopManager.OneClickBuy(m_article, shopManager.DefaultOneClickToken, OnConfirmSuccess, OnBuyError, OnGenericError);
            EnableButtons = false;
        }

        void OnConfirmSuccess(BuyResult arg1, OneClickOrder order)
        {
            EnableButtons = true;
            m_currentOrder = order;
            m_securityCodeUI.SetInfo(order);
            // The order is stored before the trigger so the code panel and later steps share the
            // same order.
            Animator.SetTrigger("SecurityCode");

        }

        void ValidateOrder()
        {
            EnableButtons = false;
            OmgMain.PlayerProfile.HaapiShopManager.OneValidateOrder(m_currentOrder, m_securityCodeUI.Code, OnValidateSuccess, OnValidateError, OnGenericError);
        }

        void OnValidateError(BuyError obj)
        {
            EnableButtons = true;
            // A wrong security code keeps the user on the code panel with a message so they can
            // retry; any other reason ends in an ERROR result panel.
            if (obj.Reason == BuyErrorEnum.BADTOKENCODE)
            {
                m_securityCodeUI.SetError(GameSingleton.GetText(obj.Reason.ToI18NTextKey()));
                return;
            }

            m_resultUI.SetInfo(m_sprite, m_currentOrder.OrderId, OrderStatus.ERROR, GameSingleton.GetText(obj.Reason.ToI18NTextKey()));
            Animator.SetTrigger("Loading");
            Animator.SetTrigger("Result");
        }

        void OnValidateSuccess(BuyResult obj)
        {
            // Loading is shown and the PROCESSING result only appears after DisplayResult's
            // 10-second wait, while OnPurchaseSuccess fires right away.
            Animator.SetTrigger("Loading");
            StartCoroutine(DisplayResult());
            OnPurchaseSuccess.SafeInvoke();
        }

        IEnumerator DisplayResult()
        {
            yield return new WaitForSeconds(10);
            EnableButtons = true;

            m_resultUI.SetInfo(m_sprite, m_currentOrder.OrderId, OrderStatus.PROCESSING, null);
            Animator.SetTrigger("Result");
        }

        void OnPendingOrderComplete(long orderId, Article article)
        {
            // Completions for other orders are ignored; a match shows COMPLETE and plays the
            // purchase effect.
            if (m_currentOrder.OrderId != orderId)
            {
                return;
            }

            m_resultUI.SetInfo(m_sprite, m_currentOrder.OrderId, OrderStatus.COMPLETE, null);
            Animator.SetTrigger("Result");

            StartCoroutine(OnSuccessCoroutine());
        }

        void ResendCode()
        {
            // Buttons are not locked for a resend, and a failure is shown as an error on the code
            // panel.
            OmgMain.PlayerProfile.HaapiShopManager.OneClickSendCode(m_currentOrder, OnResendSuccess, OnSendCodeError, OnGenericError);
        }

        void OnSendCodeError(BuyError obj)
        {
            m_securityCodeUI.SetError(GameSingleton.GetText(obj.Reason.ToI18NTextKey()));
        }

        void OnResendSuccess()
        {
        }

        void FinishOrder(OrderStatus status)
        {
            // The status passed by the result panel is not used; any result closes the dialog.
            Close();
        }

        IEnumerator OnSuccessCoroutine()
        {
            // Locks the dialog for 2 seconds while the purchase particle effect plays.
            EnableButtons = false;
            DisplayFX();
            yield return new WaitForSeconds(2);
            EnableButtons = true;
        }

        /// <summary>
        /// Makes the currency counter visible and points every MoveParticlesFromToPosition under
        /// the effect at its kama icon container so particles fly to the counter; stopping first
        /// restarts a run already in progress.
        /// </summary>
        public void DisplayFX()
        {
            m_purchaseKamaFX.Stop();

            var countUI = UICreator.Instance.CurrencyCount;

            if (countUI.Hide)
            {
                countUI.Hide = false;
            }

            var particles = m_purchaseKamaFX.GetComponentsInChildren<MoveParticlesFromToPosition>();

            foreach (var p in particles)
            {
                p.targetPosition = countUI.KamaIconContainer.transform;
            }

            m_purchaseKamaFX.gameObject.SetActive(true);
            m_purchaseKamaFX.Play();
        }

        void OnBuyError(BuyError obj)
        {
            EnableButtons = true;
            UnityEngine.Debug.Log(GameSingleton.GetText(obj.Reason.ToI18NTextKey()));
        }

        /// <summary>
        /// Generic failures only log the localized text and unlock the buttons, leaving the current
        /// panel shown.
        /// </summary>
        void OnGenericError(i18nTextKey obj)
        {
            EnableButtons = true;
            UnityEngine.Debug.Log(GameSingleton.GetText(obj));
        }
    }
}
