/*
 * Shows a card reward. setInfo activates one dummy slot per copy, up to the number of dummies, and
 * puts a progressively dimmer card view in each. It shifts the card group right by the shown count
 * and picks god-specific or neutral texts. The stored count later decides which open sound
 * PlayOpenSound raises, so setInfo has to run before Open.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

public class CardRewardUI: AbstractRewardUI
{
	[SerializeField, Header("Card translation param")] protected Transform m_cardsTransfrom;
	[SerializeField, Header("Card dummies for instancing")] protected Transform[] m_cardsDummy;
	[SerializeField, Header("PlaceHolder to destroy")]
	protected GameObject[] m_placeHolders;

	private int m_cardCount;

    [HideInInspector]
    public UnityEngine.Events.UnityEvent OnCardSingleOpenSound;

    [HideInInspector]
	public UnityEngine.Events.UnityEvent OnCardMultipleOpenSound;

	[SerializeField]
	protected float m_deltaPerCard = 10f;

    /// <summary>
    /// Placeholders are removed at Awake, before setInfo creates any card views.
    /// </summary>
    private void Awake()
    {
        foreach (GameObject placeHolder in m_placeHolders)
        {
            Destroy(placeHolder.gameObject);
        }
    }

	protected override void PlayOpenSound()
	{
        // A count above 1 raises the multiple-card sound; 0 or 1 raises the single-card sound.
        if (m_cardCount  > 1)
        {
            OnCardMultipleOpenSound.SafeInvoke();
        } else {
            OnCardSingleOpenSound.SafeInvoke();
        }
	}

	public virtual IEnumerator setInfo(TradingCardId cardId, int cardCount, bool shortText = false)
	{
		m_cardCount = cardCount;

        for (int i = 0; i < m_cardsDummy.Length; i++)
        {
            // Slots past cardCount are hidden; with more copies than dummies, only the dummy count
            // is shown.
            bool active = i < cardCount;
            Transform dummy = m_cardsDummy[i];
            dummy.gameObject.SetActive(active);
            if (active)
            {
                TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard(cardId);
                // Each view gets the slot index as its instance id, so the copies have distinct
                // ids.
                CardView cardView = OmgMain.PrefabFactory.CreateCardView(new CardInstance((CardInstanceId) i, tradingCard), null, null);
                // The whole Color, alpha included, is scaled by 1 - 0.2 * i: slot 0 gets 1, slot 1
                // gets 0.8 and slot 2 gets 0.6.
                cardView.SetColor(new Color(1, 1, 1, 1) * (1 - i * 0.2f));
                cardView.transform.SetParent(dummy, false);
                cardView.transform.localPosition = Vector3.zero;
                cardView.EnableCollider(false);
            }
        }

        // The shift is added to the current position: with the default 10, three copies and three
        // dummies, x moves by 30.
        m_cardsTransfrom.localPosition = m_cardsTransfrom.localPosition + Vector3.right * m_deltaPerCard * Mathf.Min(m_cardsDummy.Length, cardCount);

        God god = GameSingleton.Instance.GetTradingCard(cardId).CardData.GodType;
		// God.None uses the neutral keys, which take only the count and no god name.
		if (god == God.None)
		{
		    m_shortText = GameSingleton.GetText(i18nTextKey.REWARD_CARD_TEXT_SHORT_NEUTRAL, cardCount);
		    m_longText = GameSingleton.GetText(i18nTextKey.REWARD_CARD_TEXT_NEUTRAL, cardCount);
		}
		else
		{
		    string godName = i18n.DisplayedText(god).ToUpper();
		    m_shortText = GameSingleton.GetText(i18nTextKey.REWARD_CARD_TEXT_SHORT, cardCount, godName);
		    m_longText = GameSingleton.GetText(i18nTextKey.REWARD_CARD_TEXT, cardCount, godName);
        }

        m_text.text = m_shortText;

        yield break;
	}
}
