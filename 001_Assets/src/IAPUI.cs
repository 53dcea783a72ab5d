/*
 * Shows a pending order's result: Initialize sets the article image and a processing message with
 * the order id. Open subscribes to the shop manager's pending-order completion to switch the panel
 * to the completed message. Close, from the close or continue button, removes every subscription
 * Open added.
 */
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Game.Shop;
using Assets.Code.Game.UI.Shop.OneClick;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class IAPUI : AnimatedMenu
{
	[SerializeField]
	private Button m_closeButton;

	[SerializeField]
	private OneClickResultUI m_resultUI;

	public void Initialize(Sprite sprite, long orderId)
	{
		m_resultUI.SetSprite(sprite);
		m_resultUI.SetInfo(null, orderId, OrderStatus.PROCESSING);
	}

	private void OnContinue(OrderStatus status)
	{
		Close();
	}

	public override void Open()
	{
		base.Open();
		base.Animator.SetTrigger("Result");
		m_closeButton.onClick.AddListener(Close);
		OmgMain.PlayerProfile.HaapiShopManager.OnPendingOrderComplete += OnPendingOrderComplete;
		m_resultUI.onContinue += OnContinue;
	}

	private void OnPendingOrderComplete(long orderId, Article article)
	{
		// The completed text does not use the order id, so -1 is passed.
		m_resultUI.SetInfo(null, -1L, OrderStatus.COMPLETE);
	}

	public override void Close()
	{
		OmgMain.PlayerProfile.HaapiShopManager.OnPendingOrderComplete -= OnPendingOrderComplete;
		m_closeButton.onClick.RemoveListener(Close);
		m_resultUI.onContinue -= OnContinue;
		base.Close();
	}
}
