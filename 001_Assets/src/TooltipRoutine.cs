/*
 * Shows a text bubble above a summon, a dofus view, a card or a world position, keeps it up until
 * its timer runs out, the blocker is clicked or ForceStop is called, then closes it. Each
 * positional Execute overload creates a TooltipUI whose OnCloseComplete destroys its game object,
 * and passes it on to Execute(TooltipUI). That method starts _Execute on GameSingleton, so the
 * display runs on its own. The caller waits for it only when a blocker is used. _Execute keeps its
 * run state in fields that ForceStop, NeedsToStop and Clean share, so starting a new run on the
 * same instance replaces that state.
 */
using com.pelnerix.omg.data;
using System;
using System.Collections;
using UnityEngine;

public class TooltipRoutine
{
    /// <summary>
    /// Set by a blocker click or by ForceStop, and polled each frame through NeedsToStop.
    /// </summary>
    bool m_stop;
    /// <summary>
    /// Lets Clean run only once, since both ForceStop and the end of _Execute call it.
    /// </summary>
    bool m_cleaned;
    /// <summary>
    /// -1 means the timer has not started, so NeedsToStop ignores the duration until StartTimer
    /// runs.
    /// </summary>
    float m_startTime = -1;
    float m_duration;
    TooltipUI m_tooltipUI;
    bool m_withBlocker;
    bool m_isRunning;

    public TooltipRoutine() { }

    public bool IsRunning
    {
        get
        {
            return m_isRunning;
        }
    }

    public IEnumerator Execute(string text, DofusView dofusView, TooltipFactory.TooltipUISide side = TooltipFactory.TooltipUISide.Top, float duration = 8, bool withBlocker = true)
    {
        if (dofusView == null)
        {
            Debug.LogError("dofus is null");
            yield break;
        }

        // The bubble is anchored at the dofus position raised by its Height; for example, y 2 with
        // Height 1.5 gives y 3.5.
        Vector3 WorldPos = dofusView.transform.position;
        WorldPos.y += dofusView.Height;

        yield return Execute(text, WorldPos, side, duration, withBlocker);
    }

    public IEnumerator Execute(string text, SummonController summonController, TooltipFactory.TooltipUISide side = TooltipFactory.TooltipUISide.Top, float duration = 8, bool withBlocker = true)
    {
        if (summonController == null)
        {
            Debug.LogError("summon is null");
            yield break;
        }

        // Waits frame by frame for the movie clip to load before GetTopBoundPos reads the summon's
        // top bound.
        while (!summonController.MovieClip.isLoaded)
            yield return null;

        var worldPos = summonController.GetTopBoundPos();

        yield return Execute(text, worldPos, side, duration, withBlocker);
    }

    public IEnumerator Execute(CardView cardView, string text, bool withBlocker = true)
    {
        TooltipUI tooltip = OmgMain.TooltipFactory.CreateUITooltip(new Vector3(0, 0), TooltipFactory.TooltipUISide.Top);

        tooltip.OnCloseComplete += () =>
        {
            UnityEngine.Object.Destroy(tooltip.gameObject);
        };

        tooltip.setInfo(text);

        tooltip.transform.SetParent(cardView.Visual.transform, false);
        // Divides by the card's x scale so the bubble keeps its size under the card; a card scale
        // of 0.5 gives a tooltip scale of 2.
        tooltip.transform.localScale = Vector3.one / cardView.transform.localScale.x;
        tooltip.transform.localPosition = new Vector3(0, 939, 0);

        // Uses a fresh routine, so ForceStop on this instance does not reach this bubble, and the
        // duration is always 8.
        yield return new TooltipRoutine().Execute(tooltip, 8, withBlocker);
    }

    public IEnumerator Execute(string text, Vector3 worlPos, TooltipFactory.TooltipUISide side = TooltipFactory.TooltipUISide.Top, float duration = 8, bool withBlocker = true)
    {
        TooltipUI tooltip = OmgMain.TooltipFactory.CreateUITooltip(worlPos, side);

        tooltip.OnCloseComplete += () =>
        {
            UnityEngine.Object.Destroy(tooltip.gameObject);
        };

        tooltip.setInfo(text);

        yield return Execute(tooltip, duration, withBlocker);
    }

    public IEnumerator Execute(TooltipUI tooltip, float duration = 8, bool withBlocker = true)
    {
        // Without a blocker the caller resumes at once, while the coroutine on GameSingleton keeps
        // the bubble going.
        Coroutine coroutine = GameSingleton.Instance.StartCoroutine(_Execute(tooltip, duration, withBlocker));

        if (withBlocker)
        {
            yield return coroutine;
        }
    }

    IEnumerator _Execute(TooltipUI tooltip, float duration = 8, bool withBlocker = true)
    {
        m_tooltipUI = tooltip;
        m_isRunning = true;
        m_cleaned = false;
        m_stop = false;
        m_withBlocker = withBlocker;
        m_duration = duration;

        // The same shared blocker is shown for blocking runs and forced hidden for the others.
        var blocker = TutoManager.Instance.Ui.Blocker;
        if (m_withBlocker)
        {
            blocker.gameObject.SetActive(true);
            blocker.onClick.AddListener(onDialogClick);
        }
        else
        {
            blocker.gameObject.SetActive(false);
        }

        tooltip.Open();

        var oldShowTooltipValue = OmgMain.MatchTooltipFactory.ShowTooltips;
        // Turns match tooltips off while the bubble is up; the earlier value is put back only
        // after the closing wait.
        OmgMain.MatchTooltipFactory.ShowTooltips = false;

        // Starts after Open and uses realtime, so the duration counts from display and ignores
        // time scale.
        StartTimer();

        while (!NeedsToStop())
            yield return null;

        if (m_withBlocker)
        {
            blocker.gameObject.SetActive(false);
            blocker.onClick.RemoveListener(onDialogClick);
        }

        Clean();

        // Pauses 0.3 seconds after closing before match tooltips return and the run is marked
        // finished.
        yield return new WaitForSeconds(0.3f);

        OmgMain.MatchTooltipFactory.ShowTooltips = oldShowTooltipValue;
        m_isRunning = false;
    }

    void Clean()
    {
        if (m_cleaned)
            return;

        if (m_withBlocker)
        {
            TutoManager.Instance.DialogUi.Blocker.onClick.RemoveListener(onDialogClick);
        }
        m_isRunning = false;

        // Closing leads to OnCloseComplete, where the creating overloads destroy the bubble's game
        // object.
        m_tooltipUI.Close();
        m_cleaned = true;
    }

    void StartTimer()
    {
        m_startTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Closes the bubble at once; on its next frame the _Execute loop sees m_stop, hides the
    /// blocker and finishes, and its own call to Clean returns early.
    /// </summary>
    public void ForceStop()
    {
        m_stop = true;

        Clean();
    }

    public bool NeedsToStop()
    {
        // Each poll also resets the current game event executor's execution timeout.
        Assets.Code.Game.Events.GameEventLogicExecutor.Current.ResetExecutionTimeout();
        // With a start of 100 and a duration of 8, this returns true on the first frame after 108.
        return m_stop ||
            (m_startTime != -1 && Time.realtimeSinceStartup > m_startTime + m_duration);
    }


    void onDialogClick()
    {
        m_stop = true;
    }
}
