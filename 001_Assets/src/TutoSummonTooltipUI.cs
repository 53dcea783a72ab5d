/*
 * Shows tutorial tooltips over a summon on the board: a name tooltip telling whether the summon is
 * the player's or the opponent's, plus tooltips for attack, life and armor. Start fills the stat
 * texts once. Open sets the name text, moves the name tooltip to the summon's top bound while
 * keeping this object's z, activates the object and starts a coroutine. The coroutine opens the
 * tooltips one after another, 0.05 s apart. A stat tooltip opens only when its value is above zero
 * and its Show flag is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Pelnerix.Framework.i18n;

public class TutoSummonTooltipUI : MonoBehaviour
{

    [SerializeField, Header("Tooltip")] protected TooltipUI m_tooltipName = null;
    [SerializeField] protected TooltipUISummonStat m_tooltipArmor = null;
    [SerializeField] protected TooltipUISummonStat m_tooltipAttack = null;
    [SerializeField] protected TooltipUISummonStat m_tooltipLife = null;

    private bool m_showName = true;
    private bool m_showLife = true;
    private bool m_showAttack = true;
    private bool m_showArmor = true;

    public TooltipUISummonStat ArmorTooltip { get { return m_tooltipArmor; } }

    /// <summary>
    /// Turning the name off also closes the name tooltip at once, unlike the other flags, which
    /// only affect later Open calls.
    /// </summary>
    public bool ShowName { get { return m_showName; } set { if (!value) m_tooltipName.Close(); m_showName = value; } }
    public bool ShowLife { get { return m_showLife; } set { m_showLife = value; } }
    public bool ShowAttack { get { return m_showAttack; } set { m_showAttack = value; } }
    public bool ShowArmor { get { return m_showArmor; } set { m_showArmor = value; } }

    private void Start()
    {
        m_tooltipArmor.setInfo(GameSingleton.GetText(i18nTextKey.TUTO_SUMMON_ARMOR));
        m_tooltipAttack.setInfo(GameSingleton.GetText(i18nTextKey.TUTO_SUMMON_ATTACK));
        m_tooltipLife.setInfo(GameSingleton.GetText(i18nTextKey.TUTO_SUMMON_LIFE));
    }

    public void Open(SummonController controller)
    {
        Vector3 top = controller.GetTopBoundPos();
        m_tooltipName.setInfo(GameSingleton.GetText((controller.IsMine) ? i18nTextKey.TUTO_SUMMON_MINE : i18nTextKey.TUTO_SUMMON_OPPONENT));
        m_tooltipName.transform.position = top.WithZ(transform.position.z);

        gameObject.SetActive(true);
        // Stat values are read now, so changes during the staggered opening are not picked up.
        StartCoroutine(OpenDelayed(controller.Armor > 0, controller.Attack > 0, controller.Life > 0));
    }

    IEnumerator OpenDelayed(bool armor, bool attack, bool life)
    {
        // Order is name, attack, life, armor, and skipped tooltips add no delay; with only name
        // and armor shown, armor opens 0.05 s after the name.
        if (m_showName)
        {
            m_tooltipName.Open();
            yield return new WaitForSeconds(0.05f);
        }
        if (attack && m_showAttack)
        {
            m_tooltipAttack.Open();
            yield return new WaitForSeconds(0.05f);
        }
        if (life && m_showLife)
        {
            m_tooltipLife.Open();
            yield return new WaitForSeconds(0.05f);
        }
        if (armor && m_showArmor)
        {
            m_tooltipArmor.Open();
            yield return new WaitForSeconds(0.05f);
        }
    }
}
