using System;
using System.Collections;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.Offerings
{
	/// <summary>
	/// One offering shown as a card: its number, its picture once owned, and where to obtain it
	/// while locked. Clicking it raises OnClick.
	/// </summary>
	public abstract class OfferingItemUI : MonoBehaviour
	{
		[SerializeField] private Image m_image = null;

		[SerializeField] protected Text m_textId = null;

		[SerializeField] private GameObject m_lockedContent = null;

		[SerializeField] private GameObject m_unlockedContent = null;

		[SerializeField] private GameObject m_newlyOwnedMarker = null;

		[SerializeField] private Text m_obtentionText = null;

		[SerializeField] private Button m_button = null;

		private Coroutine m_applyDetails;

		public event Action<OfferingItemUI> OnClick;

		public Offering Offering { get; private set; }

		/// <summary>
		/// True in the collection screen, false when shown alone (a reward).
		/// </summary>
		public bool InCollection { get; private set; }

		public Image Image => m_image;

		public Sprite OfferingImage => m_image.sprite;

		/// <summary>
		/// Story and book offerings have a name of their own; the others show their number.
		/// </summary>
		public string OfferingName => Offering.Type.HasNameOnAssets()
			? i18n.DisplayedName(Offering.Asset)
			: Offering.DisplayedIdentifierText();

		/// <summary>
		/// Text shown on a locked offering, naming the evolutive card level that gives it.
		/// </summary>
		public abstract i18nTextKey ObtentionTextKey { get; }

		protected virtual void Awake()
		{
			if (m_button != null)
			{
				m_button.onClick.AddListener(() => OnClick?.Invoke(this));
			}
		}

		public void Set(Offering offering, bool inCollection)
		{
			Offering = offering;
			InCollection = inCollection;
			SetTextId(offering.DisplayedIdentifierText());
			SetStatus(offering.Status);
		}

		public void SetStatus(OfferingStatus status)
		{
			bool locked = status == OfferingStatus.Locked;
			if (m_lockedContent != null)
			{
				m_lockedContent.SetActive(locked);
			}
			if (m_unlockedContent != null)
			{
				m_unlockedContent.SetActive(!locked);
			}
			if (m_newlyOwnedMarker != null)
			{
				m_newlyOwnedMarker.SetActive(status == OfferingStatus.NewlyOwned);
			}
			if (m_obtentionText != null)
			{
				var origin = Offering.Origin as OfferingOriginEvolutiveCard;
				m_obtentionText.text = locked && origin != null
					? GameSingleton.GetText(ObtentionTextKey, i18n.DisplayedName(origin.EvolutiveCard), origin.Level)
					: string.Empty;
			}

			if (m_applyDetails != null)
			{
				StopCoroutine(m_applyDetails);
			}
			m_applyDetails = StartCoroutine(ApplyStatus(status));
		}

		protected void SetTextId(string text)
		{
			if (m_textId != null)
			{
				m_textId.text = text;
			}
		}

		protected abstract IEnumerator ApplyStatus(OfferingStatus status);

		/// <summary>
		/// Sets the picture once its bundle is loaded.
		/// </summary>
		protected void LoadImage(string bundleName, string assetName)
		{
			AssetBundleUtility.LoadBundle(this, bundleName, () => SetImageSpriteFromBundle(assetName, bundleName));
		}

		protected virtual void SetImageSpriteFromBundle(string assetName, string bundleName)
		{
			Image.sprite = AssetBundleManager.LoadAssetImmediate<Sprite>(bundleName, assetName);
		}
	}

	/// <summary>
	/// An offering card whose details are of type T.
	/// </summary>
	public abstract class OfferingItemUI<T> : OfferingItemUI where T : OfferingDetailsData
	{
		protected override IEnumerator ApplyStatus(OfferingStatus status)
		{
			return ApplyDetails((T)Offering.Asset.Data.Details, status);
		}

		protected abstract IEnumerator ApplyDetails(T data, OfferingStatus status);
	}
}
