/*
 * Defines the identifier, the serialized data and the runtime instance of script sequences. A
 * ScriptSequence stores a sequence's instruction list in a JSON file named after its uuid,
 * together with named float, string, prefab and nested-sequence constants that instructions look
 * up by name. ScriptSequenceInstance pairs that data with a chain of script contexts, links the
 * innermost context back to itself, and lets instructions search the chain outward through parent
 * links. Execute and ExecuteReconnection run the instructions in list order, each fully finishing
 * before the next.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Value wrapper around a Guid; equality, hash code and string form all come straight from the
/// Guid.
/// </summary>
public struct ScriptSequenceId : IEquatable<ScriptSequenceId>
{
    System.Guid m_value;

    public ScriptSequenceId(System.Guid value)
    {
        m_value = value;
    }

    public System.Guid Value
    {
        get { return m_value; }
    }

    #region Equality & HashCode

    public bool Equals(ScriptSequenceId other)
    {
        return m_value == other.m_value;
    }

    public override int GetHashCode()
    {
        return this.Value.GetHashCode();
    }

    #endregion

    #region Object methods

    public override bool Equals(object other)
    {
        return (other is ScriptSequenceId && Equals((ScriptSequenceId)other));
    }

    public override string ToString()
    {
        return m_value.ToString();
    }

    #endregion

    #region Conversion operators

    /// <summary>
    /// Conversion from Guid is implicit, but back to Guid is explicit, so an id never silently
    /// turns into a raw Guid.
    /// </summary>
    public static implicit operator ScriptSequenceId(System.Guid value)
    {
        return new ScriptSequenceId(value);
    }

    public static explicit operator System.Guid(ScriptSequenceId id)
    {
        return id.m_value;
    }

    #endregion

    #region Equality operators

    public static bool operator ==(ScriptSequenceId a, ScriptSequenceId b)
    {
        return a.Equals(b);
    }

    public static bool operator !=(ScriptSequenceId a, ScriptSequenceId b)
    {
        return !a.Equals(b);
    }

    #endregion
}

public class ScriptSequence : SerializableData<SequenceData>
{
    [NonEditable]
    [SerializeField]
    protected string m_uuid;

    [SerializeField]
    protected List<FloatConstant> m_floats = new List<FloatConstant>();
    [SerializeField]
    protected List<StringConstant> m_strings = new List<StringConstant>();
    [SerializeField]
    protected List<GameObjectConstant> m_prefabs = new List<GameObjectConstant>();
    [SerializeField]
    protected List<ScriptSequenceConstant> m_sequences = new List<ScriptSequenceConstant>();

    public override SequenceData CreateNewData()
    {
        return new SequenceData();
    }

    public override string GetFileName()
    {
        return "sequences/" + m_uuid + ".json";
    }

    public string Uuid { get { return m_uuid; } set { m_uuid = value; } }
    public List<GameObjectConstant> Prefabs { get { return m_prefabs; } set { m_prefabs = value; } }
    public List<FloatConstant> Floats { get { return m_floats; } set { m_floats = value; } }
    public List<StringConstant> Strings { get { return m_strings; } set { m_strings = value; } }
    public List<ScriptSequenceConstant> Sequences { get { return m_sequences; } set { m_sequences = value; } }

    /// <summary>
    /// Returns the first constant with that exact name in list order. An unknown name yields 0,
    /// because FirstOrDefault on floats defaults to 0. The string, prefab and sequence lookups
    /// below behave the same way and return null when nothing matches.
    /// </summary>
    public float GetFloat(string constantName)
    {
        return Floats
            .Where(constant => constant.Name == constantName)
            .Select(constant => constant.Value)
            .FirstOrDefault();
    }

    public string GetString(string constantName)
    {
        return Strings
            .Where(constant => constant.Name == constantName)
            .Select(constant => constant.Value)
            .FirstOrDefault();
    }

    public GameObject GetPrefab(string constantName)
    {
        return Prefabs
            .Where(constant => constant.Name == constantName)
            .Select(constant => constant.Value)
            .FirstOrDefault();
    }

    public ScriptSequence GetScriptSequence(string constantName)
    {
        return m_sequences
            .Where(constant => constant.Name == constantName)
            .Select(constant => constant.Value)
            .FirstOrDefault();
    }
}

public class ScriptSequenceInstance
{
    protected readonly ScriptSequence m_data;
    protected ScriptContext m_context;

    public ScriptSequenceInstance(ScriptSequence data, ScriptContext context)
    {
        m_data = data;
        m_context = context;

        // Gives the context a back-reference so code holding only the context can reach the
        // running instance; the context passed in must therefore be non-null.
        m_context.sequence = this;
    }

    public ScriptSequence data
    {
        get { return m_data; }
    }

    public ScriptContext context
    {
        get { return m_context; }
        set { m_context = value; }
    }

    #region Context retrieval

    /// <summary>
    /// Searches from the innermost context outward through parent links and returns the closest
    /// match by interface type, or default(T) when none matches.
    /// </summary>
    public T GetFirstContext<T>() where T : IScriptContext
    {
        for (IScriptContext c = m_context; c != null; c = c.parent)
        {
            if (c is T)
            {
                return (T)c;
            }
        }

        return default(T);
    }

    public T GetFirstContextWithType<T>() where T : ScriptContext
    {
        for (ScriptContext c = m_context; c != null; c = c.parent)
        {
            T contextOfType = c as T;
            if (contextOfType != null)
            {
                return contextOfType;
            }
        }
        return null;
    }

    /// <summary>
    /// Matches on the type of each context's trigger event rather than the context itself,
    /// returning the closest such context.
    /// </summary>
    public ScriptContext GetFirstContextWithEvent<T>() where T : Pelnerix.OMG.Games.Data.Events.GameEvent
    {
        for (ScriptContext c = m_context; c != null; c = c.parent)
        {
            if (c.trigger is T)
            {
                return c;
            }
        }
        return null;
    }

    #endregion

    #region Sequence Execution

    public IEnumerator Execute()
    {
        List<BaseInstruction> instructions = m_data.Data.Sequence;
        // The count is read once before the loop, and each nested instruction coroutine is yielded
        // to completion before the next starts.
        int instructionCount = instructions.Count;
        for (int i = 0; i < instructionCount; ++i)
        {
            yield return instructions[i].Execute(this);
            // The shared game event executor's timeout is restarted after every completed
            // instruction, so long sequences are timed per step rather than as a whole.
            Assets.Code.Game.Events.GameEventLogicExecutor.Current.ResetExecutionTimeout();
        }
    }

    public IEnumerator ExecuteReconnection()
    {
        List<BaseInstruction> instructions = m_data.Data.Sequence;
        int instructionCount = instructions.Count;
        for (int i = 0; i < instructionCount; ++i)
        {
            yield return instructions[i].ExecuteReconnection(this);
            Assets.Code.Game.Events.GameEventLogicExecutor.Current.ResetExecutionTimeout();
        }
    }

    #endregion

    #region Conversion operator

    /// <summary>
    /// Lets an instance be passed wherever the underlying ScriptSequence data is expected.
    /// </summary>
    public static implicit operator ScriptSequence(ScriptSequenceInstance i)
    {
        return i.m_data;
    }
    #endregion
}

/// <summary>
/// Holds the ordered instruction list that is serialized for a sequence.
/// </summary>
public class SequenceData
{
    private List<BaseInstruction> m_sequence = new List<BaseInstruction>();


    public List<BaseInstruction> Sequence { get { return m_sequence; } set { m_sequence = value; } }
}
