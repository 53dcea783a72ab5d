/*
 * Shows the veteran-rank part of the end-of-game rewards. setInfo stores the shared rain object
 * and background image, shows victory or defeat text, and chooses a motivation message by whether
 * the rank level changed. On a defeat, the background material's two shader colors are switched to
 * this panel's colors. This happens at once in setInfo when first is set, or through a 0.3 s tween
 * in OnOpen otherwise. OnClose tweens them back to the saved values. After the open animation, the
 * Play coroutine shows or hides the rain, raises sound events, spawns the rank-up effect if needed
 * and scales in the motivation text.
 */
using System.Collections;
using System.Globalization;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Extensions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class VeteranLevelRewardUI : AbstractRewardUI
{
    [Header("Colors")]
    [SerializeField]
    Color m_victoryColor;
    [SerializeField]
    Color m_defeatColor;
    [SerializeField]
    Color m_backgroundColor1;
    [SerializeField]
    Color m_backgroundColor2;

    [SerializeField, Header("Top")]
    RectTransform m_victoryText;
    [SerializeField]
    RectTransform m_defeatText;
    [SerializeField]
    Text m_currentRankValue;
    [SerializeField]
    GameObject m_rankUpFx;

    [SerializeField, Header("Bottom")]
    Text m_motivationText;

    bool m_newRank;

    [HideInInspector] public UnityEvent OnWinOpenSound;
    [HideInInspector] public UnityEvent OnLooseOpenSound;
    [HideInInspector] public UnityEvent OnLevelUpFXSound;
    [HideInInspector] public UnityEvent OnLevelDownFXSound;
    [HideInInspector] public UnityEvent OnLevelUpDeltaTextSound;
    [HideInInspector] public UnityEvent OnLevelDownDeltaTextSound;

    GameObject m_rain;

    Image m_background;
    bool m_win;

    Color m_color1;
    Color m_color2;

    bool m_first;

    void Awake()
    {
    }

    /// <summary>
    /// Must run before the panel opens, since OnOpen, OnClose and Play read the fields it sets.
    /// </summary>
    public void setInfo(GameObject rain, Image background, EndOfGameGains gains, EndFight endFight, bool first)
    {
        m_rain = rain;
        m_background = background;
        m_win = endFight == EndFight.Win;
        m_first = first;

        // A level change marks a new rank, which later spawns the rank-up effect in Play.
        if (gains.PreviousRank.Level != gains.NewRank.Level)
        {
            m_newRank = true;

            m_motivationText.text = GameSingleton.GetText(i18nTextKey.REWARD_RANK_BECOME_VETERAN);
        }
        else
        {
            m_motivationText.text = GameSingleton.GetText(i18nTextKey.REWARD_RANK_NEW_VETERAN_RANKING);
        }

        // The material's current colors are saved here so OnOpen can tween from them and OnClose
        // can restore them.
        m_color1 = m_background.material.GetColor("_Color1");
        m_color2 = m_background.material.GetColor("_Color2");

        if (!m_win && m_first)
        {
            m_background.material.SetColor("_Color1", m_backgroundColor1);
            m_background.material.SetColor("_Color2", m_backgroundColor2);
        }

        m_victoryText.gameObject.SetActive(m_win);
        m_defeatText.gameObject.SetActive(!m_win);

        // Ranking is shown plus one, so a Ranking of 0 is displayed as "1".
        m_currentRankValue.text = (gains.NewRank.Ranking + 1).ToString(CultureInfo.InvariantCulture);
        // The text stays hidden until Play scales it in from zero.
        m_motivationText.gameObject.SetActive(false);
    }

    protected override void PlayOpenSound()
    {
        if (m_win)
        {
            OnWinOpenSound.SafeInvoke();
        }
        else
        {
            OnLooseOpenSound.SafeInvoke();
        }
    }

    void OnOpen()
    {
        // Only a defeat that is not first tweens here, because a first defeat already had its
        // colors set in setInfo.
        if (!m_win && !m_first)
        {
            LeanTween.value(
                               m_background.gameObject,
                               m_color1,
                               m_backgroundColor1,
                               0.3f)
                     .setOnUpdate(color => { m_background.material.SetColor("_Color1", color); });

            LeanTween.value(
                               m_background.gameObject,
                               m_color2,
                               m_backgroundColor2,
                               0.3f)
                     .setOnUpdate(color => { m_background.material.SetColor("_Color2", color); });
        }
    }

    void OnClose()
    {
        m_rain.gameObject.SetActive(false);

        // Every defeat changed the background colors, so every defeat tweens them back over 0.3 s.
        if (!m_win)
        {
            LeanTween.value(
                               m_background.gameObject,
                               m_backgroundColor1,
                               m_color1,
                               0.3f)
                     .setOnUpdate(color => { m_background.material.SetColor("_Color1", color); });

            LeanTween.value(
                               m_background.gameObject,
                               m_backgroundColor2,
                               m_color2,
                               0.3f)
                     .setOnUpdate(color => { m_background.material.SetColor("_Color2", color); });
        }

        // Cancelling tweens, coroutines and particles stops a Play still in progress from acting
        // after close.
        LeanTween.cancel(gameObject);
        LeanTween.cancel(m_motivationText.gameObject);

        StopAllCoroutines();

        GetComponentsInChildren<ParticleSystem>()
            .ForEach(ps => { ps.Stop(); });
    }

    IEnumerator Play()
    {
        m_rain.gameObject.SetActive(!m_win);

        if (m_win)
        {
            OnLevelUpDeltaTextSound.SafeInvoke();
        }
        else
        {
            OnLevelDownDeltaTextSound.SafeInvoke();
        }

        // The rank effect and motivation text wait 0.3 s after the delta-text sound.
        yield return new WaitForSeconds(0.3f);

        if (m_newRank)
        {
            var fx = (GameObject)Instantiate(
                m_rankUpFx,
                m_currentRankValue.rectTransform.position,
                Quaternion.identity);

            fx.transform.SetParent(transform, true);
        }

        m_motivationText.gameObject.SetActive(true);
        m_motivationText.rectTransform.localScale = Vector3.zero;

        LeanTween.scale(
                     m_motivationText.rectTransform,
                     Vector3.one,
                     0.3f)
                 .setEase(LeanTweenType.easeOutBack);
    }

    string ToString(int value)
    {
        // Positive values get a plus sign: 5 gives "+5", 0 gives "0" and -3 gives "-3".
        return value > 0 ? "+" + value : value.ToString(CultureInfo.InvariantCulture);
    }

    protected override void _OnOpenAnimationEnd()
    {
        // Play starts only after the base class reports that the open animation has ended.
        StartCoroutine(Play());
    }
}
