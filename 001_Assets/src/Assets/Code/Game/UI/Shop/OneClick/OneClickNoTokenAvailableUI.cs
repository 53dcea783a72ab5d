/*
 * Holds an article and, on the redirect click, opens the article's shop page built from its id and
 * the player's nickname, then raises onRedirect.
 */
using Assets.Code.Core.Extensions;
using Assets.Code.Core.Haapi.model.shop;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Shop.OneClick
{
	public class OneClickNoTokenAvailableUI : MonoBehaviour
	{
		[SerializeField]
		private Button m_redirectButton;

		private Article m_article;

		public event System.Action onRedirect;

		private void Awake()
		{
			m_redirectButton.onClick.AddListener(Redirect);
		}

		public void SetInfo(Article article)
		{
			m_article = article;
		}

		private void Redirect()
		{
			// SetInfo must run before a click, since the article is read here.
			GameSingleton.OpenUrl(KrosmagaUrls.ShopArticleUrl, m_article.id, OmgMain.PlayerProfile.NickName);
			this.onRedirect.SafeInvoke();
		}
	}
}
