/*
 * Drives the collection screen's tab bar. Three animated toggles for cards, decks and offerings
 * each raise their own selection event, and a return button raises a fourth event. Start wires the
 * listeners. While the menu is enabled it listens to the offerings manager, so the badge on the
 * offerings toggle shows how many offerings are newly owned. Other code can select a tab by index,
 * fetch button transforms or hide the button group.
 */
using System;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Game.Offerings;
using Pelnerix.Framework.Helpers.Extensions;

public class CollectionMenuUI : BaseMenu
{
    #region events
    /// <summary>
    /// The tabs, by their index for setTabIndex.
    /// </summary>
    public enum MenuType
    {
        Card = 0,
        Deck = 1,
        Offering = 2,
    }

    public event System.Action OnCardMenuSelect;
    public event System.Action OnDeckMenuSelect;
    public event System.Action OnOfferingMenuSelect;
    public event System.Action OnReturn;
    #endregion
    #region serialized properties
    [SerializeField]
    [Header("Return")]
    Button m_returnButton;
    [SerializeField]
    [Header("MainMenu")]
    GameObject m_buttons;

    public ToggleAnimated OfferingButton{ get { return m_offeringsToggle; } }
    [SerializeField]
    ToggleAnimated m_cardToggle;

    [SerializeField]
    ToggleAnimated m_deckToggle;

    [SerializeField]
    ToggleAnimated m_offeringsToggle;
    #endregion
    #region private properties
    /// <summary>
    /// Starts at -1, which matches no tab; the early return in setTabIndex is taken only when the
    /// index passed equals this value.
    /// </summary>
    int m_selectedIndex = -1;
    #endregion
    /* init */
	void Start () 
    {
        m_returnButton.onClick.AddListener(() => { OnReturn.SafeInvoke(); });
        // With the initial -1 this call returns at once, so Start switches no toggle on and the
        // toggles keep their inspector state.
        setTabIndex(m_selectedIndex);
        // Only the change to on raises a selection event; turning a toggle off raises nothing.
        m_cardToggle.OnToggleReallyChanged.AddListener((bool on) => { if(on) OnCardMenuSelect.SafeInvoke(); });
        m_deckToggle.OnToggleReallyChanged.AddListener((bool on) => { if(on) OnDeckMenuSelect.SafeInvoke(); });
        m_offeringsToggle.OnToggleReallyChanged.AddListener((bool on) => { if(on) OnOfferingMenuSelect.SafeInvoke(); });
	}

    protected override void OnEnable()
    {
        base.OnEnable();
        // subscribe to offering changes
        if (OmgMain.OfferingsManager != null)
        {
            // Paired with the removal in OnDisable, so a disabled menu stops reacting to offering
            // changes.
            OmgMain.OfferingsManager.OnOfferingStateChanged += RefreshNewOfferingCounter;
        }
        // refresh once to update the counter state
        RefreshNewOfferingCounter();
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        if (OmgMain.OfferingsManager != null)
        {
            OmgMain.OfferingsManager.OnOfferingStateChanged -= RefreshNewOfferingCounter;
        }
    }
    private void RefreshNewOfferingCounter()
    {
        // The badge is looked up in the offerings toggle's hierarchy on every refresh; if none is
        // found nothing is updated.
        var newOfferingCounter = m_offeringsToggle.transform.GetComponentInChildren<Assets.Art.UI.NewUI.Code.Common.Counter>();
        if (newOfferingCounter != null && OmgMain.OfferingsManager != null)
        {
            // Guarded against a null OfferingsManager, like the subscription in
            // OnEnable.
            int newOfferingCount = OmgMain.OfferingsManager.NewlyOwnedCount();
            newOfferingCounter.SetValue(newOfferingCount);
        }
    }

    /// <summary>
    /// Adapts the manager's event signature to the parameterless refresh; the offering id and
    /// status are ignored and the whole count is recomputed.
    /// </summary>
    private void RefreshNewOfferingCounter(OfferingId offeringId, OfferingStatus newStatus)
    {
        RefreshNewOfferingCounter();
    }
    public void setTabIndex(int index)
    {
        if(m_selectedIndex == index)
        {
            return;
        }
        switch (index)
        {
            // Setting isOn goes through the toggle, so its OnToggleReallyChanged listener from
            // Start may raise the matching select event; indexes outside 0 to 2 change nothing.
            case 0: m_cardToggle.isOn = true; break;
            case 1: m_deckToggle.isOn = true; break;
            case 2: m_offeringsToggle.isOn = true; break;
        }
    }
    public RectTransform GetDeckButtonTransform()
    {
        return m_deckToggle.GetComponent<RectTransform>();
    }
    public RectTransform GetCardButtonTransform()
    {
        return m_cardToggle.GetComponent<RectTransform>();
    }
    public void HideButtons(bool hide)
    {
        // Inverted flag: passing true deactivates the button group.
        m_buttons.SetActive(!hide);
    }

}
