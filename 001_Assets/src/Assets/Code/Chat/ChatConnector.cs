/*
 * Abstract component that is handed a chat, a server and a service to connect with.
 */
using UnityEngine;

namespace Assets.Code.Chat
{
    public abstract class ChatConnector : MonoBehaviour
    {
        public abstract void Connect(Chat chat, UrlsConf.ServerData chatServer, Pelnerix.Spin.CommonMessages.ServiceId chatService);
    }
}
