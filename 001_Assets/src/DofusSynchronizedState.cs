/*
 * Holds a dofus's synchronized life and its reveal and destroy flags on top of the shared
 * fight-object state, and keeps the starting life so later values can be compared with it.
 */
using com.pelnerix.omg.data;
using UnityEngine;

public class DofusSynchronizedState : FightObjectSynchronizedState
{
    public int life;
    public bool destroyed;
    public bool revealed;
    public DofusType type;

    protected int m_initialLife;

    public DofusSynchronizedState(uint pTradingCardId, int pId, bool pIsMine, Coords pCoords, int pLife) : base(pTradingCardId, pId, pIsMine, pCoords)
    {
        life = pLife;
        m_initialLife = pLife;
    }

    public bool isDestroyed
    {
        // Either the flag or a life at or below zero counts as destroyed.
        get { return destroyed || life <= 0; }
    }

    public bool isWounded
    {
        get { return life != m_initialLife; }
    }
}
