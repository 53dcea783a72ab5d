/*
 * Card view for the bonus action-point reserve: setPaReserve stores the count, writes it to every
 * PA text, picks star, mask and effect prefabs for the tier that count falls in, and refreshes the
 * highlight. The card counts as the local player's when its Front is active in the hierarchy,
 * which decides between five allied tiers and two opponent tiers. Using the reserve only clears
 * the displayed number; the stored count, and so Playable, change only through setPaReserve.
 */
using System.Collections;

using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Main;

using UnityEngine;
using UnityEngine.UI;

public class CardView_BonusPa : CardView
{
    #region Serializable Fields

    [SerializeField]
    [Space( 5f )]
    protected Text m_descriptionText;

    [SerializeField]
    protected Text m_nameText;

    [SerializeField] [Space( 5f )] [Header( "Pa reserve stuff" )]
    private Text[] m_paTexts;

    [SerializeField] private Image m_backStar;

    [SerializeField] private Image m_frontStar;

    [SerializeField] private Transform m_fxParent;

    [SerializeField] [Header( "Resources" )]
    private ParticleSystem m_appearanceFx;

    #endregion


    #region Private Members

    private int m_bonusPaCount;

    private ParticleSystem m_fxSet;

    private ParticleSystem m_fxUse;

    #endregion


    #region Properties

    public bool IsMine
    {
        get { return Front.activeInHierarchy; }
    }

    public int BonusPaCount
    {
        get { return m_bonusPaCount; }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Ignores fighter and withCardInstance; name and description are fixed localized texts rather
    /// than read from the card.
    /// </summary>
    public override void SetCardInstance(CardInstance card, Fighter fighter = null, WithCardInstance withCardInstance = null)
    {
        m_card = card;
        m_tradingCard = card.TradingCard;

        m_nameText.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.BONUS_PA);
        m_descriptionText.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.BONUS_PA_DESCRIPTION);
    }

    public void lauchAppearanceFx()
    {
        launchFx(m_appearanceFx);
    }

    public void setPaReserve(int count, bool withFX = true)
    {
        // The set effect launched here comes from the previous setVisual call, since updateVisual
        // runs afterward; re-sending the same count, or passing withFX false, plays nothing.
        if (m_bonusPaCount != count && withFX)
        {
            launchFx(m_fxSet);
        }

        m_bonusPaCount = count;
        updatePaText(m_bonusPaCount);
        updateVisual();
        RefreshHighlight();
    }

    public void usePaReserve(bool withFX = true)
    {
        updatePaText(0);

        if (withFX)
        {
            launchFx(m_fxUse);
        }
    }

    /// <summary>
    /// Coroutine variant: clears the text and plays the use effect, hides Visual after 1 second,
    /// shows it again 0.2 seconds later with the appearance effect and a reset local position and
    /// rotation, then calls callback.
    /// </summary>
    public IEnumerator usePaReserve(System.Action callback)
    {
        updatePaText(0);
        launchFx(m_fxUse);

        yield return new WaitForSeconds(1);
        Visual.gameObject.SetActive(false);

        yield return new WaitForSeconds(0.2f);
        Visual.gameObject.SetActive(true);
        launchFx(m_appearanceFx);
        Visual.transform.localPosition = Vector3.zero;
        Visual.transform.localRotation = Quaternion.identity;

        callback.SafeInvoke();
    }

    #endregion


    #region Private Methods

    private void launchFx(ParticleSystem prefab)
    {
        // A null prefab is skipped; instances are parented under m_fxParent keeping their local
        // transform and are not destroyed here.
        if (prefab != null)
        {
            var fx = Instantiate(prefab);
            fx.transform.SetParent(m_fxParent, false);
        }
    }

    public override bool Playable
    {
        get { return m_bonusPaCount > 0; }
    }

    private void updatePaText(int count)
    {
        for (int i = 0; i < m_paTexts.Length; i++)
        {
            // Positive counts gain a plus sign, so 5 shows "+5"; zero or negative counts print as
            // is.
            m_paTexts[i].text = count > 0 ? "+" + count : count.ToString();
        }
    }

    private void updateVisual()
    {
        if (IsMine)
        {
            // Tiers: 0 gives 0, 1-3 gives 1, 4-6 gives 2, 7-9 gives 3, 10 or more gives 4; a
            // negative count matches none and keeps the current visual.
            if (m_bonusPaCount == 0)
            {
                setVisual(FightSide.Allied, 0);
            }
            else
                if (m_bonusPaCount >= 1 && m_bonusPaCount <= 3)
            {
                setVisual(FightSide.Allied, 1);
            }
            else
                    if (m_bonusPaCount >= 4 && m_bonusPaCount <= 6)
            {
                setVisual(FightSide.Allied, 2);
            }
            else
                        if (m_bonusPaCount >= 7 && m_bonusPaCount <= 9)
            {
                setVisual(FightSide.Allied, 3);
            }
            else if (m_bonusPaCount >= 10)
            {
                setVisual(FightSide.Allied, 4);
            }
        }
        else if (m_bonusPaCount == 0)
        {
            setVisual(FightSide.Opponent, 0);
        }
        else
        {
            setVisual(FightSide.Opponent, 1);
        }
    }

    private void setVisual(FightSide side, int index)
    {
        var data = OmgMain.DeckConfiguration.CardPaResources.GetBonusPaData(side, index);
        // Missing tier data leaves the previous sprites and effect prefabs in place.
        if (data == null)
        {
            return;
        }
        if (side.IsMine())
        {
            m_frontStar.sprite = data.Star;
        }
        else
        {
            m_backStar.sprite = data.Star;
        }

        m_highlight.sprite = data.Mask;
        m_shadow.sprite = data.Mask;
        m_fxSet = data.FxSet;
        m_fxUse = data.FxUse;
    }

    #endregion
}
