/*
 * One match slot on the tournament page. ApplyModifier stores the phase look and resets the slot
 * to empty, so it must run before SetResult, which reads that stored look. SetResult fills in the
 * names, turn count and duration, sends the victory or defeat animator trigger and switches the
 * icon and base to the matching ResultUIModifier. A null result falls back to the empty look. Each
 * look change clears both dummy transforms and creates a new base.
 */
using Assets.Code.Game.UI.Tournament;
using Pelnerix.Framework.Helpers.Extensions;
using System;
using UnityEngine;
using UnityEngine.UI;

public class TournamentMatchResult : MonoBehaviour
{
    [SerializeField]
    private Text m_winText;

    [SerializeField]
    private Text m_myName;

    [SerializeField]
    private Text m_opponentName;

    [SerializeField]
    private Text m_turnText;

    [SerializeField]
    private Text m_timeText;

    [SerializeField]
    private Text m_resultText;

    [SerializeField]
    private Image m_icon;

    [SerializeField]
    private Transform m_socleDummy;

    [SerializeField]
    private Transform m_godDummy;

    [SerializeField]
    private Animator m_animator;

    private TournamentPhaseUIModifier m_modifier;

    public void ApplyModifier(TournamentPhaseUIModifier modifier)
    {
        m_modifier = modifier;
        SetEmpty();
    }

    public void SetResult(MatchResult result)
    {
        if (result == null)
        {
            SetEmpty();
            return;
        }

        m_animator.SetTrigger(result.Win ? "victory" : "defeat");

        m_myName.text = result.MyName;
        m_opponentName.text = result.OpponentName;
        m_turnText.text = result.TurnCount.ToString();
        // Duration is shown in TimeSpan's default hh:mm:ss form; for example, 125 seconds shows
        // "00:02:05".
        m_timeText.text = new TimeSpan(0, 0, result.TimeSeconds).ToString();

        m_resultText.text = GameSingleton.GetText(result.Win ? Pelnerix.Framework.i18n.i18nTextKey.UI_TOURNAMENT_VICTORY : Pelnerix.Framework.i18n.i18nTextKey.UI_TOURNAMENT_DEFEAT);

        SetSocleAndIcon(result.Win ? m_modifier.Victory : m_modifier.Defeat);
    }

    private void SetEmpty()
    {
        // Both triggers are reset so one set earlier but not yet used by the animator does not
        // play on an empty slot. The text fields keep their previous values.
        m_animator.ResetTrigger("victory");
        m_animator.ResetTrigger("defeat");
        SetSocleAndIcon(m_modifier.Empty);
    }

    private void SetSocleAndIcon(TournamentPhaseUIModifier.ResultUIModifier uiModifier)
    {
        // Old children are destroyed first so each call leaves exactly one base. The god dummy is
        // cleared too, but nothing is placed under it here.
        m_socleDummy.transform.DestroyAllChildren();
        m_godDummy.transform.DestroyAllChildren();
        m_icon.sprite = uiModifier.IconMatch;

        GameObject socle = uiModifier.CreateSocle();
        socle.transform.SetParent(m_socleDummy);
        // Resets the new base's transform relative to the dummy after parenting.
        socle.transform.Reset();
    }
}
