/*
 * Sets up a booster reward tile. setInfo instantiates the booster's opening-animation prefab under
 * the animation container, sets it to its IDLE state and places the reward effect prefab under the
 * FX container. It then stores short and long reward texts built from count and shows the short
 * one. setInfo is a coroutine that completes on its first step without yielding a value.
 */
using System.Collections;
using Assets.Code.Game.UI.Common.Animation;
using Assets.Code.Game.UI.Shop;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;

public class BoosterRewardUI: AbstractRewardUI
{
    [SerializeField] private Transform m_boosterAnimContainer;
	[SerializeField] private Transform m_boosterFxContainer;

	public IEnumerator setInfo(BoosterId boosterId, int count, bool shortText = false)
	{
		BoosterAsset boosterAsset = GameSingleton.Instance.GetBooster(boosterId);

        BoosterAnimationController boosterController = Instantiate(boosterAsset.GetOpenBoosterPrefab()).GetComponent<BoosterAnimationController>();
        boosterController.gameObject.transform.SetParent(m_boosterAnimContainer, Vector3.zero, Vector3.one * 1.5f);
        boosterController.name = "BoosterAnim";
        // The controller starts in IDLE rather than in any opening state of the animation.
        boosterController.OnOpenBoosterStateChange(OpenBoosterAnimationController.OpenBoosterState.IDLE);

        GameObject fx = Instantiate(boosterAsset.GetBoosterRewardFXPrefab());
        fx.transform.SetParent(m_boosterFxContainer, false);

        GAFPlayerController playerController = boosterController.gameObject.GetComponent<GAFPlayerController>();
        playerController.SetSortingOrder(11);

        m_shortText = GameSingleton.GetText(i18nTextKey.REWARD_BOOSTER_TEXT_SHORT, count);
        m_longText = GameSingleton.GetText(i18nTextKey.REWARD_BOOSTER_TEXT, count);

        // The short text is shown first; the base FullText setter can switch to the long one
        // later.
        m_text.text = m_shortText;

        yield break;
	}
}
