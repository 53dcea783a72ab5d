/*
 * Declares the chat connection by giving its base connection behaviour the complete set of message
 * types it exchanges. These are the authentication handshake messages, the commands sent toward
 * the chat service, and the presence, invite, group and roster events that come back.
 */
using System;
using System.Collections.Generic;
using Pelnerix.OMG.Network;
using static Pelnerix.Spin.AuthProtocol;
using Pelnerix.Spin.Connector;
using static Pelnerix.Spin.SimpleAuthProtocol;
using static Pelnerix.Spin.Sessions.PelnerixAuthProtocol;
using static com.pelnerix.chat.Protocol;

public class ChatConnection : SpinConnectionBehaviour, IChatConnection
{
    /// <summary>
    /// Overrides the base class's list of protocol types. Each read builds a new list, so adding or
    /// removing a `typeof` entry here changes which message types this connection declares.
    /// </summary>
    protected override IEnumerable<Type> ProtocolClasses
    {
        get
        {
            return new List<Type>
            {
                // Auth
                typeof(SelectScheme),
                typeof(Start),
                typeof(Pelnerix.Spin.SimpleAuthProtocol.Credentials),
                typeof(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Credentials),
                typeof(EncryptionDetails),
                typeof(EncryptionDetailsRequest),
                typeof(Token),
                typeof(AuthSuccess),

                // Chat Game
                typeof(Connect),
                typeof(Disconnect),
                typeof(SetUserOccupation),
                typeof(SetEndpointOccupation),
                typeof(TellUser),

                // Chat Server
                typeof(Connected),
                typeof(Disconnected),
                typeof(UserPresence),
                typeof(UserOffline),
                typeof(EndpointOccupations),
                typeof(UserMessage),
                typeof(SendInvite),
                typeof(AcceptInvite),
                typeof(RejectInvite),
                typeof(CancelInvite),
                typeof(RemoveFriend),
                typeof(SetFriendGroup),
                typeof(AddGroup),
                typeof(DeleteGroup),
                typeof(SetFriendAlias),
                typeof(QueryRoster),
                typeof(InviteSent),
                typeof(InviteAccepted),
                typeof(InviteRejected),
                typeof(InviteCancelled),
                typeof(FriendRemoved),
                typeof(FriendGroupSet),
                typeof(GroupAdded),
                typeof(GroupDeleted),
                typeof(FriendAliasSet),
                typeof(Roster)
            };
        }
    }
}
