/*
 * Holds tutorial state as a lazily created singleton: cached tutorial and dialog UIs, flags for
 * dialog, the end-turn button and secondary targeting, and public delegate hooks that tutorial
 * code can set to insert coroutines or decisions at fight preparation, turn start, card drag end,
 * end-turn click and mulligan end. Step and Block turn integers into enum members.
 */
using UnityEngine;
using System.Collections;
using System;
using com.pelnerix.omg.data;
using Assets.Code.Core.Extensions;
using System.Linq;
using System.Collections.Generic;

public class TutoManager
{
    public const float MISSION_DURATION = 10;
    /// <summary>
    /// Matches the default duration of 8 that TooltipRoutine measures in realtime seconds.
    /// </summary>
    public const float TOOLTIP_DURATION = 8;
    public const float DIALOG_SENTENCE_DURATION = 20;

    protected TutoUI m_ui;
    protected DialogUI m_dialogUi;
    protected bool m_isInDialog;

    /// <summary>
    /// These hooks are plain public fields with no initial value, so each stays null until
    /// assigned.
    /// </summary>
    public Func<IEnumerator> OnPrepareFight;
    public Func<IEnumerator> OnAfterPreparePlayground;
    public Func<IEnumerator> OnBeforePrepareDofus;
    public Func<IEnumerator> OnAfterPrepareDofus;
    public Func<bool> OnEndTurnClick;
    public Func<CardView, bool> LockOnCardDragEnd;
    public Func<Pelnerix.OMG.Games.GamesPlayingPublicProtocol.StartOfTurnEvent, IEnumerator> OnBeforeStartOfTurn;
    public Func<Pelnerix.OMG.Games.GamesPlayingPublicProtocol.StartOfTurnEvent, IEnumerator> OnAfterStartOfTurn;
    public Action<List<CardInstance>, List<CardInstance>> OnMulliganTerminated;

    /// <summary>
    /// Both flags start true until a tutorial changes them.
    /// </summary>
    protected bool m_activeEndTurnButton = true;
    protected bool m_forceSecondaryTarget = true;

    private static TutoManager m_instance = null;

	/// <summary>
	/// Created on first access with no locking.
	/// </summary>
	public static TutoManager Instance
    {
		get
        {
			if(m_instance == null)
            {
				m_instance = new TutoManager();
			}
			return m_instance;
		}
	}

    /// <summary>
    /// Fetched from UICreator on first read and then cached; TooltipRoutine uses its Blocker.
    /// </summary>
    public TutoUI Ui
    {
        get
        {
            if(m_ui == null)
            {
                m_ui = UICreator.Instance.GetUI<TutoUI>(ResourcesLoader.UIMenu.TutoUI);
            }
            return m_ui;
        }
    }
    /// <summary>
    /// Fetched and cached the same way as Ui, but for the dialog UI.
    /// </summary>
    public DialogUI DialogUi
    {
        get
        {
            if (m_dialogUi == null)
            {
                m_dialogUi = UICreator.Instance.GetUI<DialogUI>(ResourcesLoader.UIMenu.TutoDialogUI);
            }
            return m_dialogUi;
        }
    }

    public bool IsInDialog
    {
        get
        {
            return m_isInDialog;
        }
        set
        {
            m_isInDialog = value;
        }
    }

    public bool ActiveEndTurnButton
    {
        get
        {
            return m_activeEndTurnButton;
        }
        set
        {
            m_activeEndTurnButton = value;
        }
    }

    public bool ForceSecondaryTarget
    {
        get
        {
            return m_forceSecondaryTarget;
        }
        set
        {
            m_forceSecondaryTarget = value;
        }
    }
    
    /// <summary>
    /// Scans every TutorialStep for the one whose integer value equals step. For example, Step(3)
    /// returns the member with value 3. If none matches, it returns default(TutorialStep), which is
    /// 0.
    /// </summary>
    public static TutorialStep Step(int step)
    {
        return Enums.GetValues<TutorialStep>().FirstOrDefault(t => (int)t == step);
    }

    /// <summary>
    /// Works like Step but over TutorialBlock, and also returns the enum's default when no value
    /// matches.
    /// </summary>
    public static TutorialBlock Block(int block)
    {
        return Enums.GetValues<TutorialBlock>().FirstOrDefault(t => (int)t == block);
    }
}
