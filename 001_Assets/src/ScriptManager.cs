/*
 * Registers itself as OmgMain.ScriptManager for its lifetime and runs script sequences for
 * callers. StartScript launches a sequence as an independent Unity coroutine, while ExecuteScript
 * returns an enumerator for a caller's coroutine to yield on. Both create a fresh
 * ScriptSequenceInstance per call and choose the normal or reconnection path from one static flag.
 */
using UnityEngine;

using System.Collections;



public class ScriptManager : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every caller and survives the component being replaced; it is
    /// read at start time, not per instruction.
    /// </summary>
    static bool m_reconnection = false;
    public static bool Reconnection { get { return m_reconnection; } set { m_reconnection = value; } }

    void Awake()
    {
        OmgMain.ScriptManager = this;
    }

    void OnDestroy()
    {
        OmgMain.ScriptManager = null;
    }

    public Coroutine StartScript(ScriptSequence scriptSequence, ScriptContext context)
    {
        if (scriptSequence == null)
        {
            Debug.LogError("scriptSequence == null");
            // A null sequence logs an error and returns null instead of a coroutine, so callers
            // yielding on the result must tolerate null.
            return null;
        }

        // We need data for running, we do it before creating the sequenceInstance.
        scriptSequence.LoadData();

        var sequenceInstance = new ScriptSequenceInstance(scriptSequence, context);
        if (m_reconnection)
        {
            return StartCoroutine(sequenceInstance.ExecuteReconnection());
        }

        return StartCoroutine(sequenceInstance.Execute());
    }

    public IEnumerator ExecuteScript(ScriptSequence scriptSequence, ScriptContext context)
    {
        // We need data for running, we do it before creating the sequenceInstance.
        scriptSequence.LoadData();

        var sequenceInstance = new ScriptSequenceInstance(scriptSequence, context);
        if (m_reconnection)
        {
            yield return sequenceInstance.ExecuteReconnection();
            yield break;
        }

        yield return sequenceInstance.Execute();
    }
}
