/*
 * Shows the end-of-fight rank screen. setInfo snapshots the XP gains, derives bar ratios and the
 * displayed delta, and resets every widget to a hidden or starting state. After the open
 * animation, Play reveals up to five gain rows, pops the delta text and animates the XP bar,
 * crossing a level boundary when the rank changed. Gains fill the wakfu bar; losses and a zero
 * delta use a second stasis bar drawn as the segment being removed. setInfo must run before the
 * screen opens, since Play and the open sound read the fields it sets.
 */
using System;
using System.Collections;
using System.Globalization;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.UI.Reward;
using Org.BouncyCastle.Security;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


public class LevelRewardUI : AbstractRewardUI
{
    [Header("Colors")]
    [SerializeField] private Color m_victoryColor;

    [SerializeField] private Color m_defeatColor;

    [SerializeField] private Color m_backgroundColor1;

    [SerializeField] private Color m_backgroundColor2;

    [Header("Icons")]
    [SerializeField] private Sprite m_victoryIcon;
    [SerializeField] private Sprite m_defeatIcon;
    [SerializeField] private Sprite m_dofusIcon;
    [SerializeField] private Sprite m_fakeDofusIcon;
    [SerializeField] private Sprite m_ownDofusIcon;
    [SerializeField] private Sprite m_bonusNewRankIcon;
    [SerializeField] private Sprite m_ratioIcon;

    [Header("Top")]
    [SerializeField] private RectTransform m_victoryText;

    [SerializeField] private RectTransform m_defeatText;

    [SerializeField] private Text m_currentRankValue;

    [SerializeField] private Text m_newRankText;

    [SerializeField] private GameObject m_rankUpFx;

    [SerializeField] private GameObject m_RankDownFx;

    [Header("Center")]
    [SerializeField] private Entry m_entry1;
    [SerializeField] private Entry m_entry2;
    [SerializeField] private Entry m_entry3;
    [SerializeField] private Entry m_entry4;
    [SerializeField] private Entry m_entry5;

    [Header("Bottom")]
    [SerializeField] private Text m_deltaXp;
    [SerializeField] private Image m_progressBarBackground;
    [SerializeField] private Image m_progressBarWakfu;
    [SerializeField] private Image m_progressBarStasis;
    [SerializeField] private Text m_progressBarXpText;
    [SerializeField] private Text m_leftRankValue;
    [SerializeField] private Text m_rightRankValue;
    [SerializeField] private Text m_motivationText;
    
    [Header("Slider Sound")]
    [SerializeField] private GameObject m_sliderGainGameObjectSound;
    [SerializeField] private GameObject m_sliderLooseGameObjectSound;

    [HideInInspector] public UnityEvent OnWinOpenSound;
    [HideInInspector] public UnityEvent OnLooseOpenSound;
    [HideInInspector] public UnityEvent OnLine1Sound;
    [HideInInspector] public UnityEvent OnLine2Sound;
    [HideInInspector] public UnityEvent OnLevelUpFXSound;
    [HideInInspector] public UnityEvent OnLevelDownFXSound;
    [HideInInspector] public UnityEvent OnLevelUpDeltaTextSound;
    [HideInInspector] public UnityEvent OnLevelDownDeltaTextSound;
    [HideInInspector] public UnityEvent OnLevelUpSliderSound;
    [HideInInspector] public UnityEvent OnLevelDownSliderSound;

    private EndOfGameGains m_gains;

    /// <summary>
    /// Supplied by the caller; Play shows it only on a defeat and OnClose hides it.
    /// </summary>
    private GameObject m_rain;

    private Image m_background;

    /// <summary>
    /// True only for EndFight.Win; every other EndFight value is handled as a defeat for colors,
    /// texts and sounds.
    /// </summary>
    private bool m_win;

    /// <summary>
    /// XP difference shown in the delta text. After a rank change, a positive value is held 100
    /// lower until the rank-up step in Play adds the 100 back.
    /// </summary>
    private int m_delta;

    private bool m_newRank;

    /// <summary>
    /// Both ratios are fill fractions between a level's low and high XP bounds. m_ratio is the
    /// animation start point, and Play moves it to 0 or 1 after a level boundary is crossed.
    /// </summary>
    private float m_targetRatio;

    private float m_ratio;

    /// <summary>
    /// Original background material colors captured in setInfo, so that OnClose can tween back to
    /// them.
    /// </summary>
    private Color m_color1;

    private Color m_color2;

    /// <summary>
    /// On a defeat, decides whether the defeat background is applied at once in setInfo (true) or
    /// tweened in OnOpen (false).
    /// </summary>
    private bool m_first;

    private void Awake()
    {
        // The slider sound objects start inactive and are switched on only while a bar tween runs.
        m_sliderGainGameObjectSound.SetActive(false);
        m_sliderLooseGameObjectSound.SetActive(false);
    }
    
    public void setInfo(GameObject rain, Image background, EndOfGameGains gains, EndFight endFight, bool first)
    {
        m_gains = gains;
        m_rain = rain;
        m_background = background;
        m_win = endFight == EndFight.Win;
        m_first = first;
        
        // Example: previous xp 150 with low 100 and high 200 gives (150 - 100) / (200 - 100) =
        // 0.5. The float cast keeps the division from truncating to 0.
        m_ratio = (float) (gains.PreviousRank.m_xp - gains.PreviousRank.m_lowXpForLevel) / (gains.PreviousRank.m_highXpForLevel - gains.PreviousRank.m_lowXpForLevel);
        m_targetRatio = (float) (gains.NewRank.m_xp - gains.NewRank.m_lowXpForLevel) / (gains.NewRank.m_highXpForLevel - gains.NewRank.m_lowXpForLevel);
        m_delta = gains.NewRank.m_xp - gains.PreviousRank.m_xp;
        // Example: xp 180 before and 330 after, across a level change, gives a delta of 150 that
        // is shown first as +50. Only a positive delta is reduced, so a rank-down keeps its full
        // negative value.
        if (gains.PreviousRank.Level != gains.NewRank.Level)
        {
            m_newRank = true;

            if (m_delta > 0)
            {
                m_delta -= 100;
            }
        }
        
        // Read before any SetColor call so the original colors survive for OnClose.
        m_color1 = m_background.material.GetColor("_Color1");
        m_color2 = m_background.material.GetColor("_Color2");
        // A first defeat switches the colors instantly here; later defeats tween them in OnOpen
        // instead.
        if (!m_win && m_first)
        {
            m_background.material.SetColor("_Color1", m_backgroundColor1);
            m_background.material.SetColor("_Color2", m_backgroundColor2);
        }

        m_victoryText.gameObject.SetActive(m_win);
        m_defeatText.gameObject.SetActive(!m_win);

        m_currentRankValue.text = gains.PreviousRank.Level.ToString(CultureInfo.InvariantCulture);
        m_newRankText.text = GameSingleton.GetText(i18nTextKey.REWARD_RANK_LEVEL_UP, gains.NewRank.m_level);
        m_newRankText.gameObject.SetActive(false);
        
        m_entry1.rect.gameObject.SetActive(false);
        m_entry2.rect.gameObject.SetActive(false);
        m_entry3.rect.gameObject.SetActive(false);
        m_entry4.rect.gameObject.SetActive(false);
        m_entry5.rect.gameObject.SetActive(false);

        m_deltaXp.text = ToString(m_delta);
        m_deltaXp.color = m_win ? m_victoryColor : m_defeatColor;
        // Starts at scale zero; Play pops it in after the rows.
        m_deltaXp.rectTransform.localScale = Vector3.zero;
        
        // The bar starts at the previous state, and the stasis bar stays hidden until a loss is
        // animated.
        SetBar(m_progressBarWakfu, m_ratio, gains.PreviousRank.m_xp + " / " + gains.PreviousRank.m_highXpForLevel);
        m_progressBarStasis.gameObject.SetActive(false);
        
        m_leftRankValue.text = gains.PreviousRank.Level.ToString(CultureInfo.InvariantCulture);
        m_rightRankValue.text = (gains.PreviousRank.Level + 1).ToString(CultureInfo.InvariantCulture);

        // Gives the XP left to reach the next level after the fight, but Play reveals it only for
        // a gain without a rank change.
        m_motivationText.text = GameSingleton.GetText(i18nTextKey.REWARD_RANK_MOTIVATION, new object[]
        {
            gains.NewRank.m_highXpForLevel - gains.NewRank.m_xp,
            gains.NewRank.Level + 1
        });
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

    private void OnOpen()
    {
        // Only a defeat that is not the first tweens here, because a first defeat already had its
        // colors set in setInfo.
        if (!m_win && !m_first)
        {
            LeanTween.value(m_background.gameObject, m_color1, m_backgroundColor1, 0.3f).setOnUpdate(color => m_background.material.SetColor("_Color1", color));
            LeanTween.value(m_background.gameObject, m_color2, m_backgroundColor2, 0.3f).setOnUpdate(color => m_background.material.SetColor("_Color2", color));
        }
    }

    private void OnClose()
    {
        // Undoes what setInfo and Play started: hides the rain, tweens a defeat background back to
        // the captured colors, stops tweens and coroutines, pauses particles and silences the
        // slider sounds.
        m_rain.gameObject.SetActive(false);
        if (!m_win)
        {
            // These color tweens target m_background.gameObject, which is not among the objects
            // cancelled below.
            LeanTween.value(m_background.gameObject, m_backgroundColor1, m_color1, 0.3f).setOnUpdate(color => m_background.material.SetColor("_Color1", color));
            LeanTween.value(m_background.gameObject, m_backgroundColor2, m_color2, 0.3f).setOnUpdate(color => m_background.material.SetColor("_Color2", color));
        }
        LeanTween.cancel(gameObject);
        LeanTween.cancel(m_deltaXp.gameObject);
        LeanTween.cancel(m_newRankText.gameObject);
        LeanTween.cancel(m_motivationText.gameObject);
        LeanTween.cancel(m_entry1.rect.gameObject);
        LeanTween.cancel(m_entry2.rect.gameObject);
        LeanTween.cancel(m_entry3.rect.gameObject);
        LeanTween.cancel(m_entry4.rect.gameObject);
        LeanTween.cancel(m_entry5.rect.gameObject);

        // Stops Play partway if the screen closes early. The rank FX spawned by Play are parented
        // under this object, so the particle pause below reaches them.
        StopAllCoroutines();
        
        GetComponentsInChildren<ParticleSystem>().ForEach(ps => ps.Pause());
        
        m_sliderGainGameObjectSound.SetActive(false);
        m_sliderLooseGameObjectSound.SetActive(false);
    }

    private IEnumerator Play()
    {
        m_rain.gameObject.SetActive(!m_win);
        
        // Next free row. Each shown line takes the next index, so rows stay packed from row 1 even
        // when lines are skipped.
        int entry = 1;

        // A line appears only when its XP part is non-zero, while the value it shows comes from
        // the WithRatio variant.
        if (m_gains.Modifications.Result != 0)
        {
            SetInfo(entry++, m_win ? m_victoryIcon : m_defeatIcon, GameSingleton.GetText(m_win ? i18nTextKey.REWARD_RANK_VICTORY : i18nTextKey.REWARD_RANK_DEFEAT), ToString(m_gains.Modifications.ResultWithRatio()), m_win);
        }

        // Delays are fixed per line, not per row: with no result line, the Dofus line lands in row
        // 1 but still waits 0.15 s.
        if (m_gains.Modifications.DofusDestroyedXp != 0)
        {
            SetInfo(entry++, m_dofusIcon, GameSingleton.GetText(i18nTextKey.REWARD_RANK_DOFUS, m_gains.Modifications.DofusDestroyed), ToString(m_gains.Modifications.DofusDestroyedXpWithRatio()), true, 0.15f);
        }

        if (m_gains.Modifications.FakeDofusDestroyedXp != 0)
        {
            SetInfo(entry++, m_fakeDofusIcon, GameSingleton.GetText(i18nTextKey.REWARD_RANK_FAKE_DOFUS, m_gains.Modifications.FakeDofusDestroyed), ToString(m_gains.Modifications.FakeDofusDestroyedXpWithRatio()), true, 0.3f);
        }

        if (m_gains.Modifications.OwnDofusDestroyedXp != 0)
        {
            // This is the only line that always uses the defeat color and the Line2 sound, even on
            // a win.
            SetInfo(entry++, m_ownDofusIcon, GameSingleton.GetText(i18nTextKey.REWARD_RANK_OWN_DOFUS, m_gains.Modifications.OwnDofusDestroyed), ToString(m_gains.Modifications.OwnDofusDestroyedXpWithRatio()), false, 0.45f);
        }

        // Leaves time for the row reveal tweens (0.3 s plus up to 0.45 s of delay) to finish.
        yield return new WaitForSeconds(1);

        if (m_win)
        {
            OnLevelUpDeltaTextSound.SafeInvoke();
        }
        else
        {
            OnLevelDownDeltaTextSound.SafeInvoke();
        }

        LeanTween.scale(m_deltaXp.rectTransform, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
        
        yield return new WaitForSeconds(0.3f);
        
        // A zero delta falls through to the stasis branch below.
        if (m_delta > 0)
        {
            if (m_newRank)
            {
                // Fills the old level to full over 1 s, labelled with the previous rank's bounds.
                // Each wait below matches its tween's length, so the steps don't overlap.
                LeanTween.value(gameObject, m_ratio, 1, 1)
                    .setOnUpdate(ratio => SetBar(m_progressBarWakfu, ratio, m_gains.PreviousRank.m_lowXpForLevel, m_gains.PreviousRank.m_highXpForLevel))
                    .setOnStart(() => m_sliderGainGameObjectSound.SetActive(true))
                    .setOnComplete(() => m_sliderGainGameObjectSound.SetActive(false));
            
                yield return new WaitForSeconds(1);

                // Restarts at the new level's empty bar, and moves the rank labels, the level-up
                // text and the FX to the new rank.
                SetBar(m_progressBarWakfu, 0, m_gains.NewRank.m_lowXpForLevel + " / " + m_gains.NewRank.m_highXpForLevel);
                m_currentRankValue.text = m_gains.NewRank.Level.ToString(CultureInfo.InvariantCulture);
                m_newRankText.gameObject.SetActive(true);
                m_newRankText.rectTransform.localScale = Vector3.zero;
                LeanTween.scale(m_newRankText.rectTransform, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
                m_leftRankValue.text = m_gains.NewRank.Level.ToString(CultureInfo.InvariantCulture);
                m_rightRankValue.text = (m_gains.NewRank.Level + 1).ToString(CultureInfo.InvariantCulture);
                // Spawned at the rank value's world position and then reparented with that
                // position kept, so it stays on the number.
                GameObject fx = (GameObject) Instantiate(m_rankUpFx, m_currentRankValue.rectTransform.position, Quaternion.identity);
                fx.transform.SetParent(transform, worldPositionStays:true);
                OnLevelUpFXSound.SafeInvoke();
            
                yield return new WaitForSeconds(1);

                // The next tween starts from an empty bar, and the delta gets back the 100 held
                // back in setInfo, so the text now shows the full gain.
                m_ratio = 0;
                m_delta += 100;
                
                if (m_gains.Modifications.NewRankBonusXp != 0)
                {
                    // Uses the current entry without incrementing it; after four lines this is row
                    // 5, the highest index SetInfo accepts.
                    SetInfo(entry, m_bonusNewRankIcon, GameSingleton.GetText(i18nTextKey.REWARD_RANK_BONUS_NEW_RANK), ToString(m_gains.Modifications.NewRankBonusXp), true);
                }

                yield return new WaitForSeconds(0.1f);
                
                OnLevelUpDeltaTextSound.SafeInvoke();
                m_deltaXp.text = "+" + m_delta;

                // A quick pulse to 1.15 and back to 1 marks the updated number.
                LeanTween.scale(m_deltaXp.rectTransform, Vector3.one * 1.15f, 0.1f).setEase(LeanTweenType.easeOutCubic);
                yield return new WaitForSeconds(0.1f);
                LeanTween.scale(m_deltaXp.rectTransform, Vector3.one, 0.1f).setEase(LeanTweenType.easeInCubic);
                
                yield return new WaitForSeconds(0.15f);
            }
            
            // Fills to the final ratio within the new level's bounds; without a rank change this
            // runs straight from the previous ratio.
            LeanTween.value(gameObject, m_ratio, m_targetRatio, 1)
                .setOnUpdate(ratio => SetBar(m_progressBarWakfu, ratio, m_gains.NewRank.m_lowXpForLevel, m_gains.NewRank.m_highXpForLevel))
                .setOnStart(() => m_sliderGainGameObjectSound.SetActive(true))
                .setOnComplete(() => m_sliderGainGameObjectSound.SetActive(false));

            yield return new WaitForSeconds(1);
            
            // Replaces the interpolated label, which truncates, with the exact final XP.
            SetBar(m_progressBarWakfu, m_targetRatio, m_gains.NewRank.m_xp + " / " + m_gains.NewRank.m_highXpForLevel);
            
            if (!m_newRank)
            {
                m_motivationText.gameObject.SetActive(true);
                m_motivationText.rectTransform.localScale = Vector3.zero;
                LeanTween.scale(m_motivationText.rectTransform, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
            }
        }
        else
        {
            // A zero-width stasis segment at the current fill, made visible before it grows.
            SetBar(m_progressBarStasis, m_ratio, m_gains.PreviousRank.m_xp + " / " + m_gains.PreviousRank.m_highXpForLevel, fromRatio: m_ratio);
            m_progressBarStasis.gameObject.SetActive(true);
            
            if (m_newRank)
            {
                // The segment spans from the tweened ratio up to the old fill, marking what is
                // lost. The lambda reads m_ratio each time it updates.
                LeanTween.value(gameObject, m_ratio, 0, 1).setEase(LeanTweenType.easeOutExpo)
                    .setOnUpdate(ratio => SetBar(m_progressBarStasis, ratio, m_gains.PreviousRank.m_lowXpForLevel, m_gains.PreviousRank.m_highXpForLevel, fromRatio: m_ratio))
                    .setOnStart(() => m_sliderLooseGameObjectSound.SetActive(true))
                    .setOnComplete(() => m_sliderLooseGameObjectSound.SetActive(false));
            
                yield return new WaitForSeconds(1);

                // Both bars are set to full under the new level; the stasis segment has zero width
                // at 1, so only the full wakfu bar shows.
                SetBar(m_progressBarStasis, 1, m_gains.NewRank.m_highXpForLevel + " / " + m_gains.NewRank.m_highXpForLevel, fromRatio: 1);
                SetBar(m_progressBarWakfu, 1, m_gains.NewRank.m_highXpForLevel + " / " + m_gains.NewRank.m_highXpForLevel);
                m_currentRankValue.text = m_gains.NewRank.Level.ToString(CultureInfo.InvariantCulture);
                m_leftRankValue.text = m_gains.NewRank.Level.ToString(CultureInfo.InvariantCulture);
                m_rightRankValue.text = (m_gains.NewRank.Level + 1).ToString(CultureInfo.InvariantCulture);
                // The tweens below now start from the top of the new level.
                m_ratio = 1;
                
                GameObject fx = (GameObject) Instantiate(m_RankDownFx, m_currentRankValue.rectTransform.position, Quaternion.identity);
                fx.transform.SetParent(transform, worldPositionStays:true);
                OnLevelDownFXSound.SafeInvoke();
                yield return new WaitForSeconds(1);
            }

            // The wakfu bar still sits at m_ratio, so the stasis overlay marks the lost span.
            // Example: ratio 0.6, target 0.4 and a background 400 wide end with a segment 80 wide
            // at x 160.
            LeanTween.value(gameObject, m_ratio, m_targetRatio, 1).setEase(LeanTweenType.easeOutExpo)
                .setOnUpdate(ratio => SetBar(m_progressBarStasis, ratio, m_gains.NewRank.m_lowXpForLevel, m_gains.NewRank.m_highXpForLevel, fromRatio: m_ratio))
                .setOnStart(() => m_sliderLooseGameObjectSound.SetActive(true))
                .setOnComplete(() => m_sliderLooseGameObjectSound.SetActive(false));

            yield return new WaitForSeconds(1);
            // Shrinks the wakfu fill to the target while the stasis segment, running from the
            // target to the current fill, narrows to zero width.
            LeanTween.value(gameObject, m_ratio, m_targetRatio, 0.5f).setEase(LeanTweenType.easeOutExpo).setOnUpdate(ratio =>
            {
                SetBar(m_progressBarWakfu, ratio, m_gains.NewRank.m_xp + " / " + m_gains.NewRank.m_highXpForLevel);
                SetBar(m_progressBarStasis, m_targetRatio, m_gains.NewRank.m_xp + " / " + m_gains.NewRank.m_highXpForLevel, fromRatio: ratio);
            });
            yield return new WaitForSeconds(0.5f);
            SetBar(m_progressBarWakfu, m_targetRatio, m_gains.NewRank.m_xp + " / " + m_gains.NewRank.m_highXpForLevel);

            // Hidden once its width has reached zero.
            m_progressBarStasis.gameObject.SetActive(false);
        }
    }

    private string ToString(int value)
    {
        // Only positive values get a sign: 5 gives "+5", while 0 and -20 give "0" and "-20".
        return (value > 0 ? "+" + value : value.ToString(CultureInfo.InvariantCulture));
    }

    protected override void _OnOpenAnimationEnd()
    {
        // Play reads the state set by setInfo, so the reveal starts only after the open animation.
        StartCoroutine(Play());
    }

    private void SetBar(Image bar, float ratio, string text, float? fromRatio = null)
    {
        // With fromRatio, the bar is a segment from ratio to fromRatio of the background width.
        // Example: width 400, ratio 0.25 and fromRatio 0.5 give a width of 100 placed at x 100.
        // Without fromRatio, the bar's width is just ratio times the background width.
        if (fromRatio != null)
        {
            bar.rectTransform.sizeDelta = new Vector2(m_progressBarBackground.rectTransform.sizeDelta.x * (fromRatio.Value - ratio), bar.rectTransform.sizeDelta.y);
            bar.rectTransform.anchoredPosition = new Vector2(m_progressBarBackground.rectTransform.sizeDelta.x * ratio, bar.rectTransform.anchoredPosition.y);
        }
        else
        {
            bar.rectTransform.sizeDelta = new Vector2(m_progressBarBackground.rectTransform.sizeDelta.x * ratio, bar.rectTransform.sizeDelta.y);
        }
        
        // Both bars share this one label, so the last SetBar call decides its text.
        m_progressBarXpText.text = text;
    }
    
    private void SetBar(Image bar, float ratio, int min, int max, float? fromRatio = null)
    {
        // Interpolates the label from the bounds and truncates it: min 100, max 200 and ratio
        // 0.555 give 155.5, shown as "155 / 200".
        SetBar(bar, ratio, ((int)(min + (ratio * (max - min)))) + " / " + max, fromRatio);
    }

    /// <summary>
    /// Maps index 1 to 5 onto the serialized rows and throws InvalidParameterException for any
    /// other index.
    /// </summary>
    private void SetInfo(int index, Sprite icon, string description, string value, bool winColor, float delay = 0)
    {
        Color color = winColor ? m_victoryColor : m_defeatColor;
        Entry e;
        switch (index)
        {
            case 1:
                e = m_entry1;
                break;
            case 2:
                e = m_entry2;
                break;
            case 3:
                e = m_entry3;
                break;
            case 4:
                e = m_entry4;
                break;
            case 5: 
                e = m_entry5;
                break;
            default:
                throw new InvalidParameterException("unknown entry index " + index);
        }

        e.rect.gameObject.SetActive(true);
        e.icon.sprite = icon;
        e.description.color = color;
        e.value.color = color;
        e.description.text = description;
        e.value.text = value;
        // The row starts collapsed vertically and unfolds after the delay. The line sound fires
        // when the unfold starts, not when SetInfo is called.
        e.rect.localScale = new Vector3(1, 0, 1);
        LeanTween.scale(e.rect, Vector3.one, 0.3f).setEase(LeanTweenType.easeInOutBack).setDelay(delay).setOnStart(
            () =>
            {
                if (winColor)
                {
                    OnLine1Sound.SafeInvoke();
                }
                else
                {
                    OnLine2Sound.SafeInvoke();
                }
            });
    }

    /// <summary>
    /// One serialized row of the center list; SetInfo writes all four fields, so each one must be
    /// assigned.
    /// </summary>
    [Serializable]
    private struct Entry
    {
        public RectTransform rect;
        public Image icon;
        public Text description;
        public Text value;
    }
}
