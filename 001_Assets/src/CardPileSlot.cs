/*
 * Drives one slot of a card pile: it holds the dummy transform where a card view is parented, sets
 * the slot's index label and its alpha, and reports the slot's rect size and aspect ratio so the
 * pile can size its elements.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardPileSlot : MonoBehaviour
{
    // Editor references
    [SerializeField]
    protected Text m_indexText = null;
    [SerializeField]
    protected CanvasGroup m_indexCanvasGroup = null;
    [SerializeField]
    protected Transform m_cardDummy = null;

    private CardView m_cardView;

    protected RectTransform m_rectTransform;

    protected int m_cardIndex;

    public Transform CardDummy
    {
        get
        {
            return m_cardDummy;
        }
    }

    public CardView CardView
    {
        get
        {
            return m_cardView;
        }
        set
        {
            m_cardView = value;
        }
    }

    public Vector2 OriginalCardSize
    {
        get
        {
            // The RectTransform is looked up on the first read and cached, so the size can be read
            // without any setup call.
            if (m_rectTransform == null)
            {
                m_rectTransform = this.transform as RectTransform;
            }
            return m_rectTransform.sizeDelta;
        }
    }

    public float OriginalCardRatio
    {
        get
        {
            // Width divided by height; a zero height gives infinity or NaN under float division.
            return OriginalCardSize.x / OriginalCardSize.y;
        }
    }

    public int CardIndex
    {
        get
        {
            return m_cardIndex;
        }
        set
        {
            // Setting the index also rewrites the label, so m_indexText must be assigned before
            // any index is set.
            m_cardIndex = value;
            m_indexText.text = value.ToString();
        }
    }

    public float IndexAlpha
    {
        set
        {
            m_indexCanvasGroup.alpha = value;
        }
    }
}
