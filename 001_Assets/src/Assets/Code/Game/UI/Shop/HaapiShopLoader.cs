/*
 * Requests the shop article list from the profile's shop manager and reports to callbacks given at
 * construction. Success sets the articles flag and fires the loaded callback; each failure resends
 * the request until retries run out, then fires the error callback. Cancel only clears both
 * callbacks.
 */
using System;
using Assets.Code.Core.Extensions;
using Pelnerix.Framework.Helpers.Extensions;

namespace Assets.Code.Game.UI.Shop
{
	public class HaapiShopLoader
	{
		private bool m_forceReload;

		private int m_shopLoadTries;

		private bool m_articlesLoaded;

		private bool m_tokensLoaded;

		public HaapiShopLoader(Action onLoaded, Action onError, bool forceReload = false)
		{
			m_onLoaded = onLoaded;
			m_onError = onError;
			m_forceReload = forceReload;
		}

		public void Run()
		{
			RequestArticlesAndTokens();
		}

		public void Cancel()
		{
			m_onLoaded = null;
			m_onError = null;
		}

		private void RequestArticlesAndTokens()
		{
			OmgMain.PlayerProfile.HaapiShopManager.RequestShopArticles(OnArticleListLoaded, OnShopArticlesError, m_forceReload);
		}

		private void OnArticleListLoaded()
		{
			m_articlesLoaded = true;
			CheckEverythingIsLoaded();
		}

		private void OnTokensLoaded()
		{
			m_tokensLoaded = true;
			CheckEverythingIsLoaded();
		}

		private void CheckEverythingIsLoaded()
		{
			if (m_articlesLoaded)
			{
				m_onLoaded.SafeInvoke();
			}
		}

		private void OnShopArticlesError()
		{
			// The old count is compared: failures at counts 0, 1 and 2 retry, and the fourth
			// failure reports the error.
			if (m_shopLoadTries++ < 3)
			{
				RequestArticlesAndTokens();
			}
			else
			{
				m_onError.SafeInvoke();
			}
		}

		private event Action m_onLoaded;

		private event Action m_onError;
	}
}
