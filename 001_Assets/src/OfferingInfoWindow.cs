/*
 * Popup that shows one of three content panels: a story, a book, or the reward for a completed
 * sheet. It opens and closes through an AnimatedMenu on the same object. Open fills the story or
 * book panel from an OfferingItemUI. OpenSheetCompleted shows a sheet's reward with a one-shot get
 * button and hides the close button. While the window is open and the close button is visible, a
 * click anywhere outside m_window closes it.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.UI;
using Assets.Code.Game.Offerings;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;

#pragma warning disable 1591

internal class OfferingInfoWindow : MonoBehaviour
{
    [SerializeField]
    private GameObject m_window;
    [SerializeField]
    private Button m_closeButton;
    [SerializeField]
    private GameObject m_contentStory;
    [SerializeField]
    private GameObject m_contentBook;
    [SerializeField]
    private GameObject m_contentSheetCompleted;

    [SerializeField]
    [Header("story")]
    private Text m_storyNameImage;
    [SerializeField]
    private Image m_storyImage;
    [SerializeField]
    private Text m_storyNameDesc;
    [SerializeField]
    private Text m_storyDescription;

    [SerializeField]
    [Header("book")]
    private Image m_bookImage;
    [SerializeField]
    private Image m_bookImageMini;
    [SerializeField]
    private Text m_bookNameDesc;
    [SerializeField]
    private Text m_bookDescription;
    [SerializeField]
    private Button m_btnShopLink;

    [SerializeField]
    [Header("sheet completed")]
    private Text m_sheetCompletedReward;
    [SerializeField]
    private Image m_sheetCompletedImage;
    [SerializeField]
    private Transform m_sheetCompletedCardDummy;
    [SerializeField]
    private Button m_sheetCompletedGetButton;

    private AnimatedMenu m_animatedMenu;

    public Button.ButtonClickedEvent OnClickClose { get { return m_closeButton.onClick; } }

    private void Awake()
    {
        m_btnShopLink.onClick.AddListener(OpenShopPage);

        // Open, Close and Update all depend on this component, so it has to be on the same
        // GameObject.
        m_animatedMenu = GetComponent<AnimatedMenu>();
        DeactivateContents();
        OnClickClose.AddListener(() =>
        {
            Close();
        });
    }

    /// <summary>
    /// Each content setter calls this first, so only one panel is visible at a time.
    /// </summary>
    private void DeactivateContents()
    {
        m_contentBook.SetActive(false);
        m_contentStory.SetActive(false);
        m_contentSheetCompleted.SetActive(false);
    }

    private void SetStory(string name, string description, Sprite image)
    {
        DeactivateContents();
        m_contentStory.SetActive(true);
        m_storyNameImage.text = name;
        // The same name appears both over the image and above the description.
        m_storyNameDesc.text = name;
        m_storyDescription.text = description;
        m_storyImage.sprite = image;
    }

    private void SetBook(string name, string description, Sprite image, OfferingId id)
    {
        DeactivateContents();
        m_contentBook.SetActive(true);
        m_bookNameDesc.text = name;
        m_bookDescription.text = description;
        m_bookImage.sprite = image;

        // The asset path embeds the offering id's string form.
        string assetName = "Assets/Art/Offerings/Book/book_mini_" + id + ".png";
        string bundleName = "offerings/book";
        // The mini sprite is assigned only when the bundle-load callback runs, not necessarily
        // before SetBook returns.
        AssetBundleUtility.LoadBundle(GameSingleton.Instance, bundleName, () =>
        {
            m_bookImageMini.sprite = AssetBundleManager.LoadAssetImmediate<Sprite>(bundleName, assetName);
        });
    }

    private void OpenShopPage()
    {
        GameSingleton.OpenUrl(KrosmagaUrls.PelnerixShopUrl);
    }

    public void Set(OfferingItemUI item)
    {
        // Set shows the close button again after OpenSheetCompleted has hidden it.
        m_closeButton.gameObject.SetActive(true);
        Offering offering = item.Offering;
        OfferingAsset asset = offering.Asset;
        // Offering types other than Story and Book leave the content panels as they were.
        switch (offering.Type)
        {
            case OfferingType.Story:
                SetStory(item.OfferingName, i18n.DisplayedDescription(asset), item.OfferingImage);
                break;
            case OfferingType.Book:
                SetBook(item.OfferingName, i18n.DisplayedDescription(asset), item.OfferingImage, asset.Id);
                break;
        }
        
    }

    public void Open(OfferingItemUI offeringItem)
    {
        // The object is activated before filling and animating, because the AnimatedMenu lives on
        // this same object.
        gameObject.SetActive(true);
        Set(offeringItem);
        m_animatedMenu.Open();
    }

    public void OpenSheetCompleted(OfferingSheetId sheetId, UnityAction onClick)
    {
        gameObject.SetActive(true);
        DeactivateContents();

        m_contentSheetCompleted.SetActive(true);
        // With the close button hidden, the get button is the way out, and Update's click-outside
        // closing is also off.
        m_closeButton.gameObject.SetActive(false);
        m_sheetCompletedGetButton.interactable = true;
        
        // Old listeners are removed so that reopening for another sheet does not also fire earlier
        // sheets' callbacks.
        m_sheetCompletedGetButton.onClick.RemoveAllListeners();
        m_sheetCompletedGetButton.onClick.AddListener(() =>
        {
            // The button is disabled before the callback runs, so a second click during the close
            // animation does nothing.
            m_sheetCompletedGetButton.interactable = false;
            onClick.Invoke();
            Close();
        });

        AbstractRewardItemData reward = OmgMain.OfferingsManager.GetRewardForSheet(sheetId);
        OfferingRewardInfo rewardInfo = OfferingRewardInfo.GetRewardInfo(reward);
        m_sheetCompletedReward.text = rewardInfo.Text;

        // Any card view left from an earlier sheet is removed first.
        m_sheetCompletedCardDummy.DestroyAllChildren();
        // When the reward has card ids, the first one is shown as a card view; otherwise the
        // reward sprite is loaded asynchronously into the image.
        if (rewardInfo.TradingCardIds != null)
        {
            m_sheetCompletedImage.gameObject.SetActive(false);
            Pelnerix.Core.Option<TradingCardId> card = Pelnerix.Core.Option.FirstOption(rewardInfo.TradingCardIds);
            if (card.HasValue)
            {
                CardInstance instance = new CardInstance(0, GameSingleton.Instance.GetTradingCard(card.Value));
                CardView cardView = OmgMain.PrefabFactory.CreateCardView(instance);
                cardView.transform.SetParent(m_sheetCompletedCardDummy);
                cardView.transform.localPosition = Vector3.zero;
                cardView.transform.localScale = Vector3.one;
            }
            else
            {
                Debug.LogError("No card ids");
            }
        }
        else
        {
            m_sheetCompletedImage.gameObject.SetActive(true);
            rewardInfo.LoadSpriteAsync(this, sprite=>m_sheetCompletedImage.sprite = sprite);
        }

        m_animatedMenu.Open();
    }

    public void Close()
    {
        m_animatedMenu.Close();
    }

    public void Update()
    {
        if (m_animatedMenu.IsOpen)
        {
            // The close button is hidden in sheet-completed mode, so outside clicks close only the
            // story and book views.
            if (m_closeButton.isActiveAndEnabled)
            {
                EventsUtils.ClickAnyWhereExcept(m_window.transform, () =>
                {
                    Close();
                });
            }
        }
    }
}
