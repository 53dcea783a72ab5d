/*
 * Calls StartOscillate on every OscillateObject found on this object and its children.
 */
using UnityEngine;

using Assets.Code.Core.Extensions;

public class OscillateEvent : MonoBehaviour
{
    public void StartOscillate()
    {
        GetComponentsInChildren<OscillateObject>().ForEach(o =>
        {
            o.StartOscillate();
        });
    }
}
