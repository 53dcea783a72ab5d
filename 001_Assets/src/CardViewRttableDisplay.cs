/*
 * Fills a card's UI from a TradingCardAsset: name, illustration, rarity gem and a background front
 * chosen by card type, plus separate setters for description, families and stat numbers tinted
 * against the card's base values. Awake must run before any illustration is set, since it captures
 * the illustration RawImage's uvRect that SetIllustrationSprite restores for unpacked sprites.
 * SetSpriteOnGraphic routes each sprite to an Image directly or to a RawImage as texture plus UV
 * rect, and DisposeImagesRef clears all three image references.
 */
using Pelnerix.OMG.Games.Summons;
using Assets.Code.Core.Extensions;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using UnityEngine.UI;


public class CardViewRttableDisplay : MonoBehaviour
{
    #region Serialized Properties

    [Space( 5 )]
    [SerializeField]
    private Image m_shadow;

    [SerializeField]
    private Graphic m_background;

    [SerializeField]
    private Graphic m_illustration;

    [SerializeField]
    private Image m_rarityGem;

    [Space( 5 )]
    [SerializeField]
    private Text m_description;

    [SerializeField]
    private Text m_family;

    [SerializeField]
    private Text m_name;

    [Space( 5 )]
    [SerializeField]
    private UISpriteTextRenderer m_actionPoint;

    [SerializeField]
    private UISpriteTextRenderer m_movementPoint;

    [SerializeField]
    private UISpriteTextRenderer m_healthPoint;

    [SerializeField]
    private UISpriteTextRenderer m_attackPoint;

    [Space( 5 )]
    [SerializeField]
    private GameObject m_silenced;

    #endregion


    #region Members

    /// <summary>
    /// uvRect of the illustration RawImage as set up in the scene; stays the zero Rect when the
    /// illustration is an Image, where it is never read.
    /// </summary>
    private Rect m_illustrationRect;

    #endregion


    #region Properties

    public Graphic Shadow { get { return m_shadow; } }

    public Graphic Background { get { return m_background; } }

    public Graphic Illustration { get { return m_illustration; } }

    public Graphic RarityGem { get { return m_rarityGem; } }

    public Text Description { get { return m_description; } }

    public Text Family { get { return m_family; } }

    public Text Name { get { return m_name; } }

    public UISpriteTextRenderer ActionPoint { get { return m_actionPoint; } }

    public UISpriteTextRenderer MovementPoint { get { return m_movementPoint; } }

    public UISpriteTextRenderer HealthPoint { get { return m_healthPoint; } }

    public UISpriteTextRenderer AttackPoint { get { return m_attackPoint; } }

    #endregion

    #region Engine Methods

    protected void Awake()
    {
        var rawIllus = m_illustration as RawImage;
        if (rawIllus != null)
        {
            m_illustrationRect = rawIllus.uvRect;
        }

        // Hides the silenced marker at start, and again whenever ForceEditorAwake reruns this
        // method.
        if(m_silenced != null)
        {
            m_silenced.SetActive(false);
        }
    }
    #endregion
 
    #region Public Methods

    /// <summary>
    /// A null asset leaves the view unchanged; card types other than Summon, Spell and Aoe keep
    /// whatever background was set before.
    /// </summary>
    public void SetCardInstance(TradingCardAsset tradingCard)
    {
        if (null == tradingCard)
        {
            return;
        }

        DeckConfiguration deckConfig = OmgMain.DeckConfiguration;
        var cardData = tradingCard.CardData;

        m_name.text = i18n.DisplayedName(tradingCard);

        SetIllustrationSprite(tradingCard.LoadIllustrationImmediate());

        SetCardRarity(cardData.Rarity, cardData.GodType);

        switch (tradingCard.CardType)
        {
            case com.pelnerix.omg.data.CardType.Summon:
                var summonCardData  = (com.pelnerix.omg.data.SummonCardData)cardData;
                // Infinite-rarity summons take a front matching the evolutive rank derived from
                // the card id; other summons get one picked from their summon data.
                var background = cardData.Rarity == com.pelnerix.omg.data.CardRarity.Infinite
                    ? deckConfig.GetInfiniteCardFront(CardView.GetEvolutiveCardRank(tradingCard.Id))
                    : deckConfig.GetSummonCardFront(summonCardData);
                SetBackgroundFrontSprite(background);
                break;
            case com.pelnerix.omg.data.CardType.Spell:
            case com.pelnerix.omg.data.CardType.Aoe:
                var spellBackground = deckConfig.GetCardFront(cardData.GodType);
                SetBackgroundFrontSprite(spellBackground);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Drops the sprite and texture references held by the illustration, gem and background,
    /// without hiding any of them.
    /// </summary>
    public void DisposeImagesRef()
    {
        SetIllustrationSprite(null);
        m_rarityGem.sprite = null;
        SetBackgroundFrontSprite(null);
    }

    public void SetCardRarity(com.pelnerix.omg.data.CardRarity rarity, com.pelnerix.omg.data.God god)
    {
        var gem = OmgMain.DeckConfiguration.GetCardGem(rarity, god);

        // A missing gem for this rarity and god hides the gem object; SetNativeSize only runs when
        // there is a sprite to size to.
        m_rarityGem.gameObject.SetActive(gem != null);

        m_rarityGem.sprite = gem;

        if (gem != null)
        {
            m_rarityGem.SetNativeSize();
        }
    }

    public void SetDescription(string value)
    {
        m_description.text = value;
    }

    /// <summary>
    /// Each stat setter formats with the installed UI culture and asks CaracModif for a color from
    /// the shown value against the card's base stat; action points pass an extra true flag.
    /// </summary>
    public void SetActionPoints(int value, com.pelnerix.omg.data.CardData cardData)
    {
        m_actionPoint.text = value.ToString(System.Globalization.CultureInfo.InstalledUICulture);
        m_actionPoint.color = CaracModif.GetStatusColor(value, cardData.CostAP, true);
    }

    public void SetAttackPoints(int value, com.pelnerix.omg.data.SummonCardData cardData)
    {
        m_attackPoint.text = value.ToString(System.Globalization.CultureInfo.InstalledUICulture);
        m_attackPoint.color = CaracModif.GetStatusColor(value, cardData.Attack);
    }

    public void SetLifePoints(int value, com.pelnerix.omg.data.SummonCardData cardData)
    {
        m_healthPoint.text = value.ToString(System.Globalization.CultureInfo.InstalledUICulture);
        m_healthPoint.color = CaracModif.GetStatusColor(value, cardData.Life);
    }

    public void SetMovementPoints(int value, com.pelnerix.omg.data.SummonCardData cardData)
    {
        // Summons without movement show "-" with the color CaracModif gives for 0 against 0,
        // whatever value is passed.
        if (!cardData.HasMovement())
        {
            m_movementPoint.text = "-";
            m_movementPoint.color = CaracModif.GetStatusColor(0, 0);
            return;
        }
        m_movementPoint.text = value.ToString(System.Globalization.CultureInfo.InstalledUICulture);
        m_movementPoint.color = CaracModif.GetStatusColor(value, cardData.MovementPoint);
    }

    public void SetSilenced(bool value)
    {
        if(null != m_silenced)
        {
            m_silenced.SetActive(value);
        }
    }

    public void SetFamilies(List<com.pelnerix.omg.data.SummonFamily> families)
    {
        // Localized family names joined with " / ", so two families give "A / B" and an empty list
        // gives an empty string.
        var familyNames = families.Select(x => i18n.DisplayedText(x));
        m_family.text = string.Join(" / ", familyNames.ToArray());
    }

    public void SetIllustrationSprite(Sprite illu)
    {   
        SetSpriteOnGraphic(m_illustration, illu, m_illustrationRect);
    }

    public void SetBackgroundFrontSprite(Sprite backgroundFront)
    {
        SetSpriteOnGraphic(m_background, backgroundFront, new Rect(0, 0, 1, 1));
    }

    /// <summary>
    /// Image targets just take the sprite. RawImage targets get the sprite's texture: for a packed
    /// sprite the UV rect is built from its textureRect min and size, each passed through DivBy
    /// with the texture's pixel size; unpacked sprites use defaultUVRect. A null sprite clears the
    /// texture but keeps the previous UV rect, and graphics of any other type are left unchanged.
    /// </summary>
    public static void SetSpriteOnGraphic(Graphic graphic, Sprite sprite, Rect defaultUVRect)
    {
        var image = graphic as Image;
        if(image != null)
        {
            image.sprite = sprite;
        }
        else
        {
            var rawImage = graphic as RawImage;
            if(rawImage != null)
            {
                if(sprite == null)
                {
                    rawImage.texture = null;
                }
                else
                {
                    rawImage.texture = sprite.texture;
                    if(sprite.packed)
                    {
                        var textureSize = new Vector2(sprite.texture.width, sprite.texture.height);
                        var uvMin = sprite.textureRect.min.DivBy(textureSize);
                        var uvSize = sprite.textureRect.size.DivBy(textureSize);

                        rawImage.uvRect = new Rect(uvMin, uvSize);
                    }
                    else
                    {
                        rawImage.uvRect = defaultUVRect;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs the Awake setup on demand; calling it after another illustration was applied captures
    /// that UV rect as the new default.
    /// </summary>
    public void ForceEditorAwake()
    {
        Awake();
    }

    #endregion
}
