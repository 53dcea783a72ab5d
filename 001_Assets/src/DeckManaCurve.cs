/*
 * Shows a deck's cost curve. It builds a Deck.ManaCurve from the deck and fills the summon and
 * spell legends with counts and rounded percentages. It then passes the per-cost summon and spell
 * counts to one gauge per cost slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeckManaCurve : MonoBehaviour
{
    #region serialized fields
    [SerializeField]
    protected Text m_summonLegendText;
    [SerializeField]
    protected Text m_spellLegendText;

    [SerializeField]
    DeckManaCurveJauge[] m_jauges;

    [SerializeField]
    Image m_curve;
    #endregion

    #region properties
    public Image Curve
    {
        get { return m_curve; }
    }
    #endregion

    #region MonoBehaviour methods

    void Awake()
    {
        m_curve.gameObject.SetActive(false);
    }
    #endregion

    #region methods
    public void setDeck(Deck deck)
    {
        // The first fill is instant, while updateCurves tweens by default.
        updateCurves(deck,false);
    }

    public void updateCurves(Deck deck, bool tween=true)
    {
        Deck.ManaCurve curve = new Deck.ManaCurve(deck);
        // Percentages are fractions scaled by 100 and rounded, so 0.333 shows 33.
        m_summonLegendText.text = GameSingleton.GetText( Pelnerix.Framework.i18n.i18nTextKey.DECK_MANA_CURVE_SUMMON_NB, new object[] { curve.nbSummon.ToString(), Mathf.RoundToInt(curve.NbSummonPercent * 100).ToString() });
        m_spellLegendText.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.DECK_MANA_CURVE_SPELL_NB, new object[] { curve.nbSpell.ToString(), Mathf.RoundToInt(curve.NbSpellPercent * 100).ToString() });

        // Gauge i reads cost slot i, so the curve's per-cost arrays need at least as many entries
        // as m_jauges.
        for (int i = 0; i < m_jauges.Length; i++)
        {
            m_jauges[i].setInfo(curve.nbSummonByCost[i], curve.nbSpellByCost[i], curve.nbMaxPerCost, tween);
        }
    }
    #endregion
}
