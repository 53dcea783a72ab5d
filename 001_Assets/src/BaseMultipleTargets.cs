/*
 * Abstract base whose subclasses turn one script context into several contexts.
 */
using UnityEngine;

using TAC;

public abstract class BaseMultipleTargets : IBaseMultipleTargets
{
    public abstract ScriptContext[] GetContexts(IScriptContext context);
}
