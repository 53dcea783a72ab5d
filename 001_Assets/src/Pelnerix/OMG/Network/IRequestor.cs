using System;
using System.Collections;

namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// A pending request: waits for its answer or gives up after a timeout.
    /// </summary>
    public interface IRequestor : IDisposable
    {
        IEnumerator Wait(float timeoutDuration, Action onTimeout = null);
    }
}
