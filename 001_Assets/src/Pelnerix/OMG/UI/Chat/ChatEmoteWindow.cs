using UnityEngine;

namespace Pelnerix.OMG.UI.Chat
{
    /// <summary>
    /// The emote picker of the conversation window. Nothing opens it yet: the conversation only
    /// holds its prefab.
    /// </summary>
    public class ChatEmoteWindow : MonoBehaviour
    {
    }
}
