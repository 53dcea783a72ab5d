/*
 * Plays the first tutorial's intro as a sequence of god speech lines advanced by clicks. Init
 * records the step and, for Tuto1 only, hooks NextStep to the open-complete event, so the first
 * line appears once opening finishes. After that, each click made while the menu is idle advances
 * one line. NextStep shows the line for the current GodsSpeech value, fires animator triggers to
 * pop or hide the gods, then increments the value. The last line closes the dialogs and the menu,
 * and finishing the close raises onClose. The public On... methods forward to their UnityEvents.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Art.UI.NewUI.Code.Tuto;
using com.pelnerix.omg.data;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class TutoIntroUI : AbstractTutoUI
{
    [SerializeField] protected Button m_clickZone = null;
    [SerializeField] protected Text m_subtitleText = null;
    [SerializeField] protected GodDialogs m_godDialogs = null;

    [HideInInspector] public UnityEvent onIntroSwoosh = null;
    [HideInInspector] public UnityEvent onPopGods = null;
    [HideInInspector] public UnityEvent onSubtitleText = null;

    private TutorialStep m_step = TutorialStep.Tuto1;
    private GodsSpeech m_speech = GodsSpeech.INTRO_1_BEGIN;

    /// <summary>
    /// Declaration order is the playback order: NextStep increments m_speech after each line, so
    /// every value is followed by the next declared one.
    /// </summary>
    private enum GodsSpeech
    {
        INTRO_1_BEGIN,
        INTRO_1_1,
        INTRO_1_2,
        INTRO_1_3,
        INTRO_1_4,
        INTRO_1_5,
        INTRO_1_6
    }

    private void Start()
    {
        m_clickZone.onClick.AddListener(delegate {
            // Clicks are ignored unless the menu is idle, so a line cannot be skipped while the
            // menu is opening or closing.
            if (CurrentState == State.IDLE)
            {
                NextStep();
            }
        });

        m_subtitleText.text = GameSingleton.GetText(i18nTextKey.TUTO_INTRO_SUBTITLE);

        // Registered once here; every completed close of this menu then raises the base onClose
        // event.
        OnCloseComplete += TriggerOnClose;
    }

    public override void Init(TutorialStep step)
    {
        m_step = step;
        // For any other step neither the speech position nor the hook changes, so the dialogue
        // does not start by itself.
        if(m_step == TutorialStep.Tuto1)
        {
            m_speech = GodsSpeech.INTRO_1_BEGIN;
            // Each Init call with Tuto1 adds the handler again, so calling it twice would advance
            // two lines when opening completes.
            OnOpenComplete += NextStep;
        }
    }

    private void NextStep()
    {
        switch (m_speech)
        {
            case GodsSpeech.INTRO_1_BEGIN:
                m_godDialogs.Eca(i18nTextKey.TUTO_INTRO_1);
                break;
            case GodsSpeech.INTRO_1_1:
                m_godDialogs.Eca(i18nTextKey.TUTO_INTRO_2);
                PopFemales();
                break;
            case GodsSpeech.INTRO_1_2:
                m_godDialogs.Eca(i18nTextKey.TUTO_INTRO_3);
                PopMales();
                break;
            case GodsSpeech.INTRO_1_3:
                m_godDialogs.Eca(i18nTextKey.TUTO_INTRO_4);
                break;
            case GodsSpeech.INTRO_1_4:
                m_godDialogs.Iop(i18nTextKey.TUTO_INTRO_5);
                DepopALL();
                break;
            case GodsSpeech.INTRO_1_5:
                m_godDialogs.Eca(i18nTextKey.TUTO_INTRO_6);
                break;
            case GodsSpeech.INTRO_1_6:
                m_godDialogs.CloseDialogs();
                Close();
                break;
        }

        // After INTRO_1_6 the value leaves the declared range, so later calls match no case and
        // only increment.
        m_speech++;
    }
    
    private void PopFemales()
    {
        StartCoroutine(PopFemalesCoroutine());
    }
    
    private void PopMales()
    {
        StartCoroutine(PopMalesCoroutine());
    }

    private void DepopALL()
    {
        StartCoroutine(DepopALLCoroutine());
    }

    private IEnumerator PopFemalesCoroutine()
    {
        // Yielding WaitForSeconds(0) puts the trigger at least one frame after the dialog call
        // made in NextStep.
        yield return new WaitForSeconds(0);
        Animator.SetTrigger("PopFemales");
    }
    
    private IEnumerator PopMalesCoroutine()
    {
        yield return new WaitForSeconds(0);
        Animator.SetTrigger("PopMales");
    }

    private IEnumerator DepopALLCoroutine()
    {
        yield return new WaitForSeconds(0);
        Animator.SetTrigger("DepopALL");
    }

    public void OnIntroSwoosh()
    {
        onIntroSwoosh.SafeInvoke();
    }

    public void OnPopGods()
    {
        onPopGods.SafeInvoke();
    }

    public void OnSubtitleAppear()
    {
        onSubtitleText.SafeInvoke();
    }
}
