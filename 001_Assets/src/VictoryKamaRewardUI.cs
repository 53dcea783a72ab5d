/*
 * Shows a kamas victory reward with a progress bar. DisplayFX makes the currency counter visible
 * if needed, plays the particle effect and runs the counter's first kamas update. OnClose runs
 * that update if DisplayFX never did and hides the counter again if it was hidden before.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Extensions;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

public class VictoryKamaRewardUI : AbstractRewardUI
{
    [SerializeField]
    ParticleSystem m_kamaFX;

    [SerializeField]
    Text m_textTitle;

    bool wasHidden;
    bool m_updateExecuted;

    [Header("progressBar"), SerializeField]
    RectTransform m_progressBar;

    [SerializeField]
    Image m_separator;

    [SerializeField]
    RectTransform m_progressValue;

    [UsedImplicitly]
    void Awake()
    {
        m_kamaFX.gameObject.SetActive(false);
    }

    [UsedImplicitly]
    public void DisplayFX()
    {
        CurrencyCountUI currencyCount = UICreator.Instance.CurrencyCount;
        wasHidden = currencyCount.Hide;

        if (wasHidden)
        {
            currencyCount.Hide = false;
        }

        m_kamaFX.gameObject.SetActive(true);
        m_kamaFX.Play();

        currencyCount.ExecuteFirstKamasUpdate();
        m_updateExecuted = true;
    }

    /// <summary>
    /// As an iterator, this body runs only once the caller enumerates it or starts it as a
    /// coroutine.
    /// </summary>
    public IEnumerator setInfo(int quantity, int count, int maxCount)
    {
        m_shortText = GameSingleton.GetText(i18nTextKey.REWARD_KAMA_TEXT_SHORT, quantity);
        m_longText = GameSingleton.GetText(i18nTextKey.REWARD_KAMA_TEXT, quantity);
        m_text.text = m_shortText;

        m_textTitle.text = GameSingleton.GetText(count == maxCount ? i18nTextKey.LAST_VICTORY_REWARD : i18nTextKey.VICTORY_REWARD);

        float partWidth = m_separator.sprite.rect.width;

        m_progressBar.SetWidth(maxCount * partWidth);
        // Widths are multiples of the separator sprite's width. With a 20-pixel sprite, maxCount 5
        // and count 2 give a bar 100 wide and a fill 46 wide.
        m_progressValue.SetWidth(count * partWidth + 6);

        // Resetting the flag makes OnClose run the update for this reward if DisplayFX is skipped.
        m_updateExecuted = false;

        yield break;
    }

    [UsedImplicitly]
    public void OnClose()
    {
        m_kamaFX.Stop(true);

        // Si le compteur est toujours caché avant la fin de la récompense,
        // il faut raffraichir les kamas pour les mettre à jour.
        CurrencyCountUI currencyCount = UICreator.Instance.CurrencyCount;

        if (!m_updateExecuted)
        {

            currencyCount.ExecuteFirstKamasUpdate();
        }

        if (wasHidden)
        {
            currencyCount.Hide = true;
        }
    }
}
