/*
 * Shows the localized name and gem icon of the configured rarity, set once in Awake. The card
 * count Text is exposed for other code to fill.
 */
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class UselessCardUI : MonoBehaviour
{
    [SerializeField]
    CardRarity m_rarity;
    [SerializeField]
    Text m_cardCount;
    [SerializeField]
    Text m_rarityText;
    [SerializeField]
    Image m_icon;

    public CardRarity Rarity
    {
        get
        {
            return m_rarity;
        }
    }

    private void Awake()
    {
        UpdateDisplay();
    }

    public Text CardCount
    {
        get
        {
            return m_cardCount;
        }
    }

    private void UpdateDisplay()
    {
        // Gem data comes from the deck configuration for this rarity and provides the icon sprite.
        var gem = OmgMain.DeckConfiguration.GetRarityGemData(m_rarity);

        m_rarityText.text = i18n.DisplayedText(m_rarity);

        m_icon.sprite = gem.Sprite;
    }
}
