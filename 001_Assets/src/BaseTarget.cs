/*
 * Empty abstract base that subclasses use to implement IBaseTarget.
 */
using UnityEngine;

using TAC;

public abstract class BaseTarget : IBaseTarget
{
}
