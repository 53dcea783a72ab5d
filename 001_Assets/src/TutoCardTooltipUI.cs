/*
 * Shows the tutorial tooltips that label a card's cost, attack, life and movement. Start fills
 * each tooltip with localized text once. Open activates this object and opens a tooltip only when
 * the card's matching point value is non-null and its Show flag is still true, so callers set the
 * flags before calling Open.
 */
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

public class TutoCardTooltipUI : MonoBehaviour
{
    [SerializeField, Header("Tooltip")] protected TooltipUI m_tooltipCost = null;
    [SerializeField] protected TooltipUI m_tooltipAttack = null;
    [SerializeField] protected TooltipUI m_tooltipLife = null;
    [SerializeField] protected TooltipUI m_tooltipMovement = null;
    /// <summary>
    /// Each flag starts true; setting one false only stops later Open calls from opening that
    /// tooltip and does not close one already open.
    /// </summary>
    private bool m_showCost = true;
    private bool m_showAttack = true;
    private bool m_showLife = true;
    private bool m_showMovement = true;

    public TooltipUI MovementTooltip { get { return m_tooltipMovement; } }

    public bool ShowCost { get { return m_showCost; } set { m_showCost = value; } }
    public bool ShowAttack { get { return m_showAttack; } set { m_showAttack = value; } }
    public bool ShowLife { get { return m_showLife; } set { m_showLife = value; } }
    public bool ShowMovement { get { return m_showMovement; } set { m_showMovement = value; } }

    private void Start()
    {
        m_tooltipCost.setInfo(GameSingleton.GetText(i18nTextKey.TUTO_CARD_COST));
        m_tooltipAttack.setInfo(GameSingleton.GetText(i18nTextKey.TUTO_CARD_ATTACK));
        m_tooltipLife.setInfo(GameSingleton.GetText(i18nTextKey.TUTO_CARD_LIFE));
        m_tooltipMovement.setInfo(GameSingleton.GetText(i18nTextKey.TUTO_CARD_MOVEMENT));
    }

    public void Open(CardView card)
    {
        gameObject.SetActive(true);
        if (card.ActionPoint != null && m_showCost) m_tooltipCost.Open();
        if (card.AttackPoint != null && m_showAttack) m_tooltipAttack.Open();
        if (card.HealthPoint != null && m_showLife) m_tooltipLife.Open();
        if (card.MovementPoint != null && m_showMovement) m_tooltipMovement.Open();
    }
}
