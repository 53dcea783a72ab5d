/*
 * Holds two flags for a card play, whether it was played and whether it was deferred, along with
 * the action given at construction.
 */
using System;

public class CardPlayingState
{
    private bool played;
    private bool deferred;
    private readonly Action m_deferredAction;


    public CardPlayingState(Action deferredAction)
    {
        m_deferredAction = deferredAction;
    }

    public bool Played
    {
        get { return played; }
    }

    /// <summary>
    /// Both flags can only go from false to true, because nothing in this class clears them.
    /// </summary>
    public void SetPlayed()
    {
        played = true;
    }

    public bool Deferred
    {
        get { return deferred; }
    }

    public void SetDeferred()
    {
        deferred = true;
    }

    public Action DeferredAction
    {
        get { return m_deferredAction; }
    }
}
