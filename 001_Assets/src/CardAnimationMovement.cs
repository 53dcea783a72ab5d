/*
 * Defines one card movement as an ordered array of MovementSteps, each starting at a key location,
 * plus a final end point. GetMove pairs step i with the next step's start, or with the end point
 * for the last step. BlockingDuration tells callers how long to wait.
 */
using UnityEngine;
using System;
using System.Linq;
using Assets.Code.Core.Extensions;

[Serializable]
public class CardAnimationMovement : ScriptableObject
{
    [SerializeField]
    string m_readableKey;
    [SerializeField]
    CardMovementIdentifier m_key;
    [SerializeField]
    float m_blockingTimeAdd;
    [SerializeField]
    float m_blockingTimeMult = 1f;
    [SerializeField]
    int m_sequenceIdxLimit = 1;
    [SerializeField]
    MovementStep[] m_steps;
    [SerializeField]
    CardKeyLocation m_endPoint;

    public CardMovementIdentifier Key { get { return m_key; } }

    public int SequenceIdxLimit { get { return m_sequenceIdxLimit; } }

    /// <summary>
    /// Negative points clamp to 0, and points past the last step return m_endPoint.
    /// </summary>
    public CardKeyLocation GetLocation(int point)
    {
        if (point < 0)
        {
            point = 0;
        }
        if (point >= m_steps.Length)
        {
            return m_endPoint;
        }
        return m_steps[point].Start;
    }

    public Move GetMove(int index)
    {
        return new Move(index, m_steps[index], GetLocation(index + 1));
    }

    /// <summary>
    /// For example, steps of 0.3 s and 0.2 s with multiplier 1 and add -0.1 give 0.4. The result is
    /// never below 0.
    /// </summary>
    public float BlockingDuration
    {
        get { return Mathf.Max(0, m_blockingTimeAdd + m_blockingTimeMult * MovementDuration); }
    }

    private float MovementDuration
    {
        get { return m_steps.Sum(m => m.Duration); }
    }

    public int StepCount
    {
        get { return m_steps.Length; }
    }
}

public struct Move
{
    public readonly int Index;
    public readonly MovementStep Step;
    public readonly CardKeyLocation End;

    public Move(int index, MovementStep step, CardKeyLocation end)
    {
        Index = index;
        Step = step;
        End = end;
    }

    public CardKeyLocation Start { get { return Step.Start; } }
}
