/*
 * Draws one cost column of the mana curve as two stacked bars, summons below and spells on top.
 * Bar sizes are fractions of the container height, and labels show the counts. setInfo stores the
 * counts and either applies the final sizes at once or tweens from the current fractions over 0.2
 * seconds with LeanTween. Any nonzero count gets at least m_sliderMinHeight pixels, so small
 * counts stay visible. Pending tweens are cancelled by a new setInfo and when the object is
 * disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeckManaCurveJauge : MonoBehaviour
{
    #region serialized properties
    [SerializeField]
    protected RectTransform m_sliderContainer;
    [SerializeField]
    protected RectTransform m_summonSlider;
    [SerializeField]
    protected Text m_summonText;
    [SerializeField]
    protected RectTransform m_spellSlider;
    [SerializeField]
    protected Text m_spellText;

    /// <summary>
    /// Current summon fill fraction of the container, which is also where the next tween starts.
    /// </summary>
    [SerializeField]
    [InspectorSlider(0, 1)]
    protected float m_summonvalue;
    [SerializeField]
    [InspectorSlider(0, 1)]
    protected float m_spellvalue;

    #endregion
    #region private properties

    protected int m_nbSummonCard;
    protected int m_nbSpellCard;
    protected int m_nbCardMax;

    [SerializeField]
    protected float m_sliderMinHeight = 35;

    #endregion

    #region properties
    public bool ShowSpell
    {
        set
        {
            m_spellSlider.gameObject.SetActive(value);
        }
    }

    public bool ShowSummon
    {
        set
        {
            m_summonSlider.gameObject.SetActive(value);
            // Reapplied so the spell bar is repositioned when the summon bar is shown or hidden.
            SummonValue = m_summonvalue;
        }
    }

    private float SummonValue
    {
        set
        {
            m_summonvalue = value;
            float height = m_sliderContainer.rect.height;
            float size = m_summonvalue * height;
            if (m_summonSlider != null)
            {
                m_summonSlider.sizeDelta = new Vector2(m_summonSlider.sizeDelta.x, size);
            }
            if (m_spellSlider != null)
            {
                // The spell bar sits on top of the summon bar when that bar is active, otherwise
                // at the bottom.
                m_spellSlider.anchoredPosition = new Vector2(m_spellSlider.anchoredPosition.x, m_summonSlider.gameObject.activeSelf ? size : 0);
            }
        }
    }

    private float SpellValue
    {
        set
        {
            m_spellvalue = value;
            float height = m_sliderContainer.rect.height;
            float size = m_spellvalue * height;
            if (m_spellSlider != null)
            {
                m_spellSlider.sizeDelta = new Vector2(m_spellSlider.sizeDelta.x, size);
            }
        }
    }
    #endregion

    #region MonoBehaviour methods
    void OnDisable()
    {
        LeanTween.cancel(gameObject);
    }

    #endregion

    #region methods

    public void setInfo(int nbSummon, int nbSpell, int nbCardMax, bool tween=false)
    {
        LeanTween.cancel(gameObject);
        m_nbSummonCard = nbSummon;
        m_nbSpellCard = nbSpell;
        m_nbCardMax = nbCardMax;
        if (tween)
        {
            tweenToValue();
        }
        else
        {
            float height = m_sliderContainer.rect.height;
            // Fraction for the minimum bar height; for example, 35 over a 140-high container is
            // 0.25.
            float minRatio = m_sliderMinHeight / height;

            m_summonText.text = m_nbSummonCard.ToString();
            m_summonText.gameObject.SetActive(m_nbSummonCard > 0);
            // A zero count gives an empty bar; otherwise the bar takes its share of the column
            // maximum, raised to the floor, so 1 of 10 gives 0.1, raised to 0.25.
            SummonValue = m_nbSummonCard == 0 ? 0 : Mathf.Max(minRatio, (float)m_nbSummonCard / (float)m_nbCardMax);

            m_spellText.text = m_nbSpellCard.ToString();
            m_spellText.gameObject.SetActive(m_nbSpellCard > 0);
            SpellValue = m_nbSpellCard == 0 ? 0 : Mathf.Max(minRatio, (float)m_nbSpellCard / (float)m_nbCardMax);
        }
    }

    private void tweenToValue()
    {
        LeanTween.cancel(gameObject);

        float height = m_sliderContainer.rect.height;
        float minRatio = m_sliderMinHeight / height;

        float finalSummonValue = m_nbSummonCard == 0 ? 0 : Mathf.Max(minRatio, (float)m_nbSummonCard / (float)m_nbCardMax);
        LeanTween.value(gameObject, (float value) =>
        {
            SummonValue = value;
            // The label during the tween is derived from the fraction and can differ from the real
            // count because of the floor, so the completion sets the exact count.
            m_summonText.text = Mathf.RoundToInt(m_nbCardMax * value).ToString();
        }, m_summonvalue, finalSummonValue, 0.2f).setOnComplete(() =>
        {
            // Snaps to the final value and the exact count when the tween ends, hiding the label
            // for zero.
            SummonValue = finalSummonValue;
            m_summonText.text = m_nbSummonCard.ToString();
            m_summonText.gameObject.SetActive(m_nbSummonCard > 0);
        });

        // The spell tween runs in parallel with the summon tween on the same object, so one cancel
        // stops both.
        float finalSpellValue = m_nbSpellCard == 0 ? 0 : Mathf.Max(minRatio, (float)m_nbSpellCard / (float)m_nbCardMax);
        LeanTween.value(gameObject, (float value) =>
        {
            SpellValue = value;
            m_spellText.text = Mathf.RoundToInt(m_nbCardMax * value).ToString();
        }, m_spellvalue, finalSpellValue, 0.2f).setOnComplete(() =>
        {
            SpellValue = finalSpellValue;
            m_spellText.text = m_nbSpellCard.ToString();
            m_spellText.gameObject.SetActive(m_nbSpellCard > 0);
        });
    }
    #endregion
}
