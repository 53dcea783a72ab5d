// Plain stand-in for the Adjust attribution SDK, written for this project (not the SDK's code):
// the component keeps its settings, and a tracked event is recorded nowhere and sent nowhere.
using UnityEngine;

namespace com.adjust.sdk
{
    public enum AdjustEnvironment
    {
        Sandbox,
        Production,
    }

    public class AdjustEvent
    {
        public string eventToken { get; private set; }

        public AdjustEvent(string eventToken)
        {
            this.eventToken = eventToken;
        }
    }

    public class Adjust : MonoBehaviour
    {
        public bool startManually = true;
        public AdjustEnvironment environment = AdjustEnvironment.Sandbox;

        public static void trackEvent(AdjustEvent adjustEvent) { }
    }
}
