/*
 * Builds a non-interactive card view for a history card object and outlines it in the allied or
 * opponent color. setInfo must run first, because setColor and setFadeColor both use m_cardView.
 * setColor stores a base tint. setFadeColor multiplies the stored tint and outline color by the
 * fade rather than the current colors, so repeated fades do not compound.
 */
using UnityEngine;
using UnityEngine.UI;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Games.Data.Events;

public class HistoryVisualObjectCard : HistoryVisualObject
{
	
    [SerializeField]
    [Header("Card Part")]
    private RectTransform m_cardViewDummy = null;


    [SerializeField]
    private Image m_outline = null;

    private CardView m_cardView;

    public CardView CardView
    {
        get
        {
            return m_cardView;
        }
    }


    [Header("Resources")]
    [SerializeField]
    protected Color m_alliedColor;

    [SerializeField]
    protected Color m_opponentColor;

    /// <summary>
    /// Base outline color chosen in setInfo; fades multiply this value.
    /// </summary>
    private Color m_outlineColor = Color.white;




    /// <summary>
    /// Base tint set by setColor; fades multiply this value.
    /// </summary>
    private Color m_cardColor = Color.white;

    public void setInfo(HistoryCardObject historyObj)
    {
        TradingCardAsset card = GameSingleton.Instance.GetTradingCard((TradingCardId)historyObj.TradingCardId);
        CardInstance cardInstance = new CardInstance((CardInstanceId)historyObj.CardInstanceId, card);
        m_cardView = OmgMain.PrefabFactory.CreateCardView(cardInstance);
        m_cardView.transform.SetParent(m_cardViewDummy, false);
        m_cardView.EnableCollider(false);

        CanvasGroup canvasGroup = m_cardView.GetComponent<CanvasGroup>();
        canvasGroup.blocksRaycasts = false;
        canvasGroup.interactable = false;

        RectTransform rect = m_cardView.GetComponent<RectTransform>();
        // Moves the view down by half its own height inside the dummy.
        rect.anchoredPosition = Vector2.up * rect.sizeDelta.y * -0.5f;

        // Movement, life, attack and silence come only from summon objects; the cost is applied to
        // every card.
        if(historyObj is HistorySummonObject)
        {
            HistorySummonObject summonObj = historyObj as HistorySummonObject;
            SummonCardData summon = cardInstance.TradingCard.CardData as SummonCardData;
            m_cardView.SetMovementPoints(summonObj.Movement, summon);
            m_cardView.SetLifePoints(summonObj.Life, summon);
            m_cardView.SetAttackPoints(summonObj.Attack, summon);            
            m_cardView.SetSilenced(summonObj.Silenced);
        }
        m_cardView.SetActionPoints(historyObj.Cost, cardInstance.TradingCard.CardData);

        m_cardView.Shadow.gameObject.SetActive(false);
        // The outline reuses the card's highlight sprite and is tinted by ownership.
        m_outline.sprite = m_cardView.HighlightImage.sprite;
        m_outlineColor = historyObj.IsMine ? m_alliedColor : m_opponentColor;
        m_outline.color = m_outlineColor;
    }

    public void setColor(Color value)
    {
        m_cardColor = value;
        m_cardView.SetColor(value);
    }

    public override void setFadeColor(Color value)
    {
        base.setFadeColor(value);
        m_cardView.SetColor(m_cardColor * value);
        m_outline.color = m_outlineColor * value;
    }
}
