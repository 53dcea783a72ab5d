/*
 * Sends chat-protocol requests over a shared connection that is authenticated through the chat
 * credential provider. These requests cover connecting, occupations, private messages, invites,
 * friends, groups and roster queries. Each request is built with its protocol builder and sent to
 * m_chatService, so SetChatService has to be called before any of them. On each change of status
 * into CONNECTED the frame sends a high-priority version message to the proxy service. Any
 * outgoing message other than a Ping sets KeepAlive on OmgMain.Connection, and incoming Pong
 * messages go to an empty handler.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Network;
using static Pelnerix.Spin.CommonMessages;
using Assets.Code.Chat;
using Assets.Code.Network;
using com.pelnerix.chat;
using Google.ProtocolBuffers;
using System;

public class ChatFrame : MessageFrameWithAuthentication
{
    public ChatFrame(IConnection connection)
        : base(connection, Assets.Code.Network.ConnectionMethod.CredentialProvider.ChatCredentialProvider)
    {
        connection.OnConnectionStateChange += OnConnectionStateChange;
        // Only non-Ping messages count as activity for the keep-alive flag.
        connection.OnSendMessage += delegate (IMessageLite message, ServiceId serviceId)
        {
            if (!(message is Pelnerix.Spin.ProxyProtocol.Ping))
            {
                OmgMain.Connection.KeepAlive = true;
            }
        };
        // Even an empty handler gives Pong a receiver. On a SpinConnectionBehaviour, a message
        // type with no handler would be stashed and would hold back every later message.
        WhenReceiveEnqueue<Pelnerix.Spin.ProxyProtocol.Pong>(OnPong);
    }

    private void OnConnectionStateChange(Pelnerix.Spin.Connector.Network.ConnectionStatus status)
    {
        // Repeated reports of the same status are ignored, so the version message goes out once
        // per change into CONNECTED.
        if (m_status == status)
        {
            return;
        }

        m_status = status;
        
        if (status == Pelnerix.Spin.Connector.Network.ConnectionStatus.CONNECTED)
        {
            // Marked high priority so it still gets through while a SpinConnectionBehaviour allows
            // only high-priority messages, which is its state right after connecting.
            m_connection.Send(BuildInfo.createChatVersionsUsed(), Pelnerix.Spin.Connector.CoreSpinServices.ProxyService, true);
        }
    }

    System.Collections.IEnumerator OnPong(Pelnerix.Spin.ProxyProtocol.Pong arg1)
    {
        yield break;
    }

    public void SetChatService(Pelnerix.Spin.CommonMessages.ServiceId chatService)
    {
        m_chatService = chatService;
    }

    /// <summary>
    /// Every chat request goes through here at normal priority. While a SpinConnectionBehaviour is
    /// limited to high-priority messages, these requests are dropped with a warning.
    /// </summary>
    private void SendMessage(IMessageLite msg)
    {
        m_connection.Send(msg, m_chatService);
    }

    public void ConnectUser()
    {
        SendMessage(Protocol.Connect.DefaultInstance);
    }

    public void DisconnectUser()
    {
        SendMessage(Protocol.Disconnect.DefaultInstance);
    }

    public void SetOccupation(Protocol.UserOccupation occupation)
    {
        var msg = Protocol.SetUserOccupation.CreateBuilder()
            .SetOccupation(occupation).Build();
        SendMessage(msg);
    }

    public void TellUser(string message, string userId)
    {
        var msg = Protocol.TellUser.CreateBuilder()
            .SetMessage(message)
            .SetTargetUser(userId)
            .Build();
        SendMessage(msg);
    }

    /// <summary>
    /// The app id and the free-text occupation are wrapped in an EndpointOccupation, which is then
    /// placed inside the SetEndpointOccupation message that is sent.
    /// </summary>
    public void SetEndPointOccupation(string occupation)
    {
        const int OMG_APPID = 17;
        var occ = Protocol.EndpointOccupation.CreateBuilder()
            .SetAppId(OMG_APPID).SetOccupation(occupation).Build();
        var setEnptOccupationMessage = Protocol.SetEndpointOccupation.CreateBuilder()
            .SetOccupation(occ).Build();
        SendMessage(setEnptOccupationMessage);
    }

    /// <summary>
    /// Returns the requestor so the caller can yield its Wait to get a timeout. onInviteSent gets
    /// true only when the InviteSent reply names the same user according to Chat.UserNameEquals. A
    /// reply naming another user is consumed without any callback, and false is never passed here.
    /// </summary>
    public Pelnerix.OMG.Network.IRequestor SendInviteTo(string userName, Action<bool> onInviteSent)
    {
        var sendInviteRequest = Protocol.SendInvite.CreateBuilder().SetToUser(userName).Build();
        return m_connection.Ask<Protocol.InviteSent>(sendInviteRequest, m_chatService, delegate (Protocol.InviteSent inviteSent)
        {
            if (Chat.UserNameEquals(inviteSent.ToUser, userName))
            {
                onInviteSent.SafeInvoke(true);
            }
        });
    }

    public void AcceptInvite(string fromUserId)
    {
        var acceptInviteRequest = Protocol.AcceptInvite.CreateBuilder().SetFromUser(fromUserId).Build();
        SendMessage(acceptInviteRequest);
    }

    public void RejectInvite(string fromUserId)
    {
        var acceptInviteRequest = Protocol.RejectInvite.CreateBuilder().SetFromUser(fromUserId).Build();
        SendMessage(acceptInviteRequest);
    }

    public void CancelInvite(string fromUserId)
    {
        var cancelInviteRequest = Protocol.CancelInvite.CreateBuilder().SetToUser(fromUserId).Build();
        SendMessage(cancelInviteRequest);
    }

    public void RemoveFriend(string userId)
    {
        var removeFriendRequest = Protocol.RemoveFriend.CreateBuilder().SetFriend(userId).Build();
        SendMessage(removeFriendRequest);
    }

    public void SetFriendGroup(string userId, string group)
    {
        var setGroupRequest = Protocol.SetFriendGroup.CreateBuilder().SetFriend(userId).SetGroup(group).Build();
        SendMessage(setGroupRequest);
    }

    public void AddGroup(string group)
    {
        var addGroupRequest = Protocol.AddGroup.CreateBuilder().SetGroup(group).Build();
        SendMessage(addGroupRequest);
    }

    public void DeleteGroup(string group)
    {
        var deleteGroupRequest = Protocol.DeleteGroup.CreateBuilder().SetGroup(group).Build();
        SendMessage(deleteGroupRequest);
    }

    public void SetFriendAlias(string userId, string alias)
    {
        var setAliasRequest = Protocol.SetFriendAlias.CreateBuilder().SetFriend(userId).SetAlias(alias).Build();
        SendMessage(setAliasRequest);
    }

    public void QueryRoster()
    {
        SendMessage(Protocol.QueryRoster.DefaultInstance);
    }

    /// <summary>
    /// Set by SetChatService; every send method in this class addresses it.
    /// </summary>
    private ServiceId m_chatService;
    /// <summary>
    /// Last status seen by OnConnectionStateChange, used to drop duplicate notifications.
    /// </summary>
    private Pelnerix.Spin.Connector.Network.ConnectionStatus m_status;
}
