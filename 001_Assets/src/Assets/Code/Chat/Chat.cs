/*
 * Outgoing requests go through ChatFrame, and server messages come back through the nested
 * ChatReceiver, which updates the shared dictionaries and raises the events. Connecting takes
 * several steps: Connect opens the session, the created session logs the user in, and the server's
 * Connected message queries the roster and marks the chat connected. Losing the connection turns
 * every known status to Offline. Challenges and spectating are only relayed as events for other
 * frames to act on. Invitations are kept as names in two sets, and a user who becomes a friend is
 * removed from them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG.Network;
using UnityEngine;
using static com.pelnerix.chat.Protocol;
using static Pelnerix.Spin.CommonMessages;

namespace Assets.Code.Chat
{
	/// <summary>
	/// The chat of the boot scene: one per run, published as OmgMain.Chat in Awake. It owns the
	/// chat frame on the chat connection of the same object, keeps the friends, their status and
	/// occupation, the invitations and the messages, and tells the chat UI through its events.
	/// Users are keyed by their name (NameUID), compared without case.
	/// </summary>
	public class Chat : MonoBehaviour, IChat
	{
		ChatFrame		m_frame;
		ChatReceiver	m_receiver;
		IChatConnection	m_connection;

		/// <summary>
		/// Filled from the roster and from friend updates; a friend replaced by AddFriend keeps its
		/// Mute flag.
		/// </summary>
		readonly Dictionary<string, ChatUser>		m_friends		= new Dictionary<string, ChatUser>( StringComparer.OrdinalIgnoreCase );
		/// <summary>
		/// Opponents met in matches; never removed here.
		/// </summary>
		readonly Dictionary<string, ChatUser>		m_opponents		= new Dictionary<string, ChatUser>( StringComparer.OrdinalIgnoreCase );
		/// <summary>
		/// Only users the server has reported; kept after a disconnect, with every value set to
		/// Offline.
		/// </summary>
		readonly Dictionary<string, ChatStatus>		m_status		= new Dictionary<string, ChatStatus>( StringComparer.OrdinalIgnoreCase );
		readonly Dictionary<string, ChatOccupation>	m_occupations	= new Dictionary<string, ChatOccupation>( StringComparer.OrdinalIgnoreCase );
		readonly HashSet<string>					m_invitesReceived = new HashSet<string>( StringComparer.OrdinalIgnoreCase );
		readonly HashSet<string>					m_invitesSent	= new HashSet<string>( StringComparer.OrdinalIgnoreCase );
		/// <summary>
		/// Users watching the player's match, filled only through SetWatching.
		/// </summary>
		readonly HashSet<string>					m_watchers		= new HashSet<string>( StringComparer.OrdinalIgnoreCase );
		readonly List<string>						m_groups		= new List<string>();
		/// <summary>
		/// Every line shown, grown without limit and handed out live by Messages.
		/// </summary>
		readonly List<ChatMessage>					m_messages		= new List<ChatMessage>();
		/// <summary>Users a message went to or came from, the latest first.</summary>
		readonly List<ChatUser>						m_talkingUsers	= new List<ChatUser>();

		/// <summary>
		/// Read again in OnConnected to announce presence after each connection.
		/// </summary>
		ChatStatus		m_myStatus		= ChatStatus.Available;
		ChatOccupation	m_myOccupation	= ChatOccupation.Idle;
		bool			m_connected;
		/// <summary>
		/// Saved with m_service by Connect so that leaving Offline in SetMyStatus can reconnect.
		/// </summary>
		UrlsConf.ServerData	m_server;
		ServiceId		m_service;

		public event Action<bool>					OnConnectionChanged;
		public event Action<ChatUser>				OnFriendAdded;
		public event Action<string>					OnFriendRemoved;
		public event Action<string, ChatStatus>		OnUserStatusChanged;
		public event Action<string, ChatOccupation>	OnUserOccupationChanged;
		public event Action<ChatStatus>				OnMyStatusChanged;
		public event Action<ChatMessage>			OnMessage;
		public event Action<ChatUser>				OnInvitationReceived;
		public event Action<ChatUser>				OnInvitationSent;
		public event Action<string>					OnInvitationRemoved;
		/// <summary>An invitation of mine that the chat server rejected before sending it (an unknown name).</summary>
		public event Action<string>					OnInvitationRefused;
		public event Action<string>					OnOpponentAdded;
		public event Action<ChatUser, Action, Action>	OnChallengeReceivedFrom;
		public event Action<ChatUser, Action>		OnChallengeSentTo;
		public event Action<string>					OnChallengeCleaned;

		public event Action<string, bool>			OnWatchingChanged;
		/// <summary>Watching a friend's match, asked from the chat UI; SpectatorFrame sends it.</summary>
		public event Action<string>					OnWatchRequested;
		public event Action<string>					OnKickWatcherRequested;

		/// <summary>A challenge asked from the chat UI; ChallengeFrame sends it to the game server.</summary>
		public event Action<string>					OnChallengeRequested;

		public bool IsConnected { get { return m_connected; } }

		public ChatStatus MyStatus { get { return m_myStatus; } }

		public bool LogMessage
		{
			get { return m_connection != null && m_connection.LogMessage; }
			set { if ( m_connection != null ) m_connection.LogMessage = value; }
		}

		/// <summary>Friends first, then the opponents met in matches who are not friends.</summary>
		public IEnumerable<ChatUser> Users
		{
			// Builds a new list on each read; an opponent who is also a friend appears once, as
			// the friend.
			get { return m_friends.Values.Concat( m_opponents.Values.Where( o => !m_friends.ContainsKey( o.NameUID ) ) ).ToList(); }
		}

		public IEnumerable<ChatUser> Friends { get { return m_friends.Values.ToList(); } }

		public IEnumerable<string> Groups { get { return m_groups; } }

		/// <summary>
		/// The live list: callers that change it change the chat's history.
		/// </summary>
		public List<ChatMessage> Messages { get { return m_messages; } }

		public IEnumerable<string> InvitationsReceived { get { return m_invitesReceived.ToList(); } }

		public IEnumerable<string> InvitationsSent { get { return m_invitesSent.ToList(); } }

		public static bool UserNameEquals( string a, string b )
		{
			return string.Equals( a, b, StringComparison.OrdinalIgnoreCase );
		}

		void Awake()
		{
			// The last Chat to wake is the published one.
			OmgMain.Chat = this;
			ChatConnection connection = GetComponent<ChatConnection>();
			if ( connection == null )
				connection = gameObject.AddComponent<ChatConnection>();
			m_connection = connection;
			m_frame = new ChatFrame( m_connection );
			// Session creation is only the first step; the user login follows here, and the server
			// then answers with Connected.
			m_frame.SessionSuccessfullyCreated += delegate { m_frame.ConnectUser(); };
			m_frame.NetworkDisconnection += delegate { SetConnected( false ); };
			m_connection.OnConnectionStateChange += delegate ( Pelnerix.Spin.Connector.Network.ConnectionStatus status )
			{
				if ( status == Pelnerix.Spin.Connector.Network.ConnectionStatus.DISCONNECTED )
					SetConnected( false );
			};
			// Built on the same connection as the frame, so the replies to the frame's requests
			// come through it.
			m_receiver = new ChatReceiver( m_connection, this );
		}

		void OnDestroy()
		{
			// Clears the published chat only if it is still this one, so a newer chat stays
			// published.
			if ( ReferenceEquals( OmgMain.Chat, this ) )
				OmgMain.Chat = null;
			if ( m_receiver != null )
				m_receiver.Dispose();
			if ( m_frame != null )
				m_frame.Dispose();
		}

		#region connection

		/// <summary>
		/// Hands server and service to the connector of this object, which decides when to connect.
		/// </summary>
		public void ConnectTo( UrlsConf.ServerData chatServer, ServiceId chatService )
		{
			ChatConnector connector = GetComponent<ChatConnector>();
			if ( connector != null )
				connector.Connect( this, chatServer, chatService );
			else
				Connect( chatService, chatServer );
		}

		public void Connect( ServiceId chatService, UrlsConf.ServerData chatServer )
		{
			// Any open connection is dropped before credentials go out again.
			if ( m_connection.ConnectionState != Pelnerix.Spin.Connector.Network.ConnectionStatus.DISCONNECTED )
				m_frame.Disconnect();
			m_server = chatServer;
			m_service = chatService;
			m_frame.SetChatService( chatService );
			m_frame.ConnectWithCredentials( chatServer );
		}

		public void Disconnect()
		{
			// The user logout is only sent while logged in; the frame disconnect and local reset
			// always happen.
			if ( m_connected )
				m_frame.DisconnectUser();
			m_frame.Disconnect();
			SetConnected( false );
		}

		void SetConnected( bool connected )
		{
			// Repeated calls with the same value raise no event.
			if ( m_connected == connected )
				return;
			m_connected = connected;
			if ( !connected )
			{
				// Iterates a copy of the keys because SetStatus writes into m_status, which would
				// break an enumeration of the live keys.
				foreach ( string user in m_status.Keys.ToList() )
					SetStatus( user, ChatStatus.Offline );
			}
			OnConnectionChanged.SafeInvoke( connected );
		}

		#endregion

		#region me

		public void SetMyStatus( ChatStatus status )
		{
			// Stored first, so a reconnect started below sends this status when Connected arrives.
			m_myStatus = status;
			if ( status == ChatStatus.Offline )
			{
				Disconnect();
			}
			else if ( m_connected )
			{
				// The chat server takes the status as an occupation.
				m_frame.SetOccupation( status.ToOccupation() );
			}
			else if ( m_server != null && m_service != null )
			{
				// Leaving "offline" connects again; the status goes out once connected.
				Connect( m_service, m_server );
			}
			// Raised on every path, even when the status could not be sent.
			OnMyStatusChanged.SafeInvoke( status );
		}

		public void SetMyOccupation( ChatOccupation occupation )
		{
			m_myOccupation = occupation;
			// While offline the occupation is only stored; OnConnected sends it later.
			if ( m_connected )
				m_frame.SetEndPointOccupation( occupation.Occupation );
		}

		string MyName
		{
			// Null without a profile; UserNameEquals with null is then false, so every name counts
			// as someone else.
			get { return OmgMain.PlayerProfile != null ? OmgMain.PlayerProfile.NickName : null; }
		}

		#endregion

		#region users

		public ChatStatus GetUserStatus( string userId )
		{
			ChatStatus status;
			// A user never reported, or a null id, reads as Offline.
			return userId != null && m_status.TryGetValue( userId, out status ) ? status : ChatStatus.Offline;
		}

		public ChatOccupation GetUserOccupation( string userId )
		{
			ChatOccupation occupation;
			return userId != null && m_occupations.TryGetValue( userId, out occupation ) ? occupation : null;
		}

		public int ConnectedCount( string[] userIds )
		{
			// The array must not be null; null entries count as offline.
			return userIds.Count( u => GetUserStatus( u ) != ChatStatus.Offline );
		}

		public bool IsFriend( string userId )
		{
			return userId != null && m_friends.ContainsKey( userId );
		}

		/// <summary>
		/// Never null: an unknown user gets a new ChatUser that is not stored, so flags set on it
		/// are lost. A null userId makes the lookup throw.
		/// </summary>
		public ChatUser GetUser( string userId )
		{
			ChatUser user;
			if ( m_friends.TryGetValue( userId, out user ) || m_opponents.TryGetValue( userId, out user ) )
				return user;
			return new ChatUser( userId );
		}

		/// <summary>Users talked with who are online now, the latest first.</summary>
		public List<ChatUser> GetTalkingUser()
		{
			return m_talkingUsers.Where( u => GetUserStatus( u.NameUID ) != ChatStatus.Offline ).ToList();
		}

		public void AddOpponent( string nickname )
		{
			// Null, empty names and the player's own name are ignored.
			if ( string.IsNullOrEmpty( nickname ) || UserNameEquals( nickname, MyName ) )
				return;
			// A known opponent keeps its entry, but the event is raised again.
			if ( !m_opponents.ContainsKey( nickname ) )
				m_opponents.Add( nickname, new ChatUser( nickname ) );
			OnOpponentAdded.SafeInvoke( nickname );
		}

		public void InviteFriend( string userName )
		{
			if ( string.IsNullOrEmpty( userName ) || !m_connected )
				return;
			// Recorded only when the frame reports it sent; the server's InviteSent may record it
			// too, and the set ignores the duplicate.
			m_frame.SendInviteTo( userName, delegate ( bool sent ) { if ( sent ) AddInviteSent( userName ); } );
		}

		public void AcceptInvitation( string userName )
		{
			// Nothing is removed here; the server's InviteAccepted and the roster that follows
			// clear the invitation.
			m_frame.AcceptInvite( userName );
		}

		public void RejectInvitation( string userName )
		{
			m_frame.RejectInvite( userName );
			// Removed locally at once, without waiting for the server.
			RemoveInvite( userName );
		}

		public void CancelInvitation( string userName )
		{
			m_frame.CancelInvite( userName );
			RemoveInvite( userName );
		}

		public void RemoveFriend( string userName )
		{
			// The friend stays in the list until the server's FriendRemoved arrives.
			m_frame.RemoveFriend( userName );
		}

		public void SetMute( string userName, bool mute )
		{
			ChatUser user;
			// Unknown users are left unchanged.
			if ( m_friends.TryGetValue( userName, out user ) || m_opponents.TryGetValue( userName, out user ) )
				user.Mute = mute;
		}

		#endregion

		#region messages

		public void TellUser( ChatMessage message, ChatUser target )
		{
			// Dropped without notice when not connected or with no target.
			if ( target == null || !m_connected )
				return;
			m_frame.TellUser( message.Text, target.NameUID );
			// Echoed into the history with no sender and with the target as the talking user.
			AddMessage( new ChatMessage( null, target, message.Text, ChatMessage.Direction.Send ), target );
		}

		/// <summary>A line in the conversation telling the player it is his turn in the match.</summary>
		public void NotifyMyTurn()
		{
			// No talking user, so the recent-users order is untouched.
			AddMessage( new ChatMessage( GameSingleton.GetText( i18nTextKey.UI_CHAT_YOUR_TURN ), ChatMessage.Direction.YourTurn ), null );
		}

		void AddMessage( ChatMessage message, ChatUser talkingUser )
		{
			m_messages.Add( message );
			if ( talkingUser != null )
			{
				// Moves the user to the front: with [B, A, C], a message with A gives [A, B, C].
				m_talkingUsers.RemoveAll( u => UserNameEquals( u.NameUID, talkingUser.NameUID ) );
				m_talkingUsers.Insert( 0, talkingUser );
			}
			OnMessage.SafeInvoke( message );
		}

		#endregion

		#region challenges

		/// <summary>Asked by the chat UI; the game server gets it through ChallengeFrame.</summary>
		public void RequestChallenge( string userName )
		{
			OnChallengeRequested.SafeInvoke( userName );
		}

		public void ChallengeWith( string userName, Action<string> onCancel )
		{
			ChatUser user = GetUser( userName );
			// The cancel action goes out with the challenged name, through both the event and the
			// message below.
			OnChallengeSentTo.SafeInvoke( user, delegate { onCancel.SafeInvoke( userName ); } );
			AddMessage( new ChatMessageChallengeSent( null, user, GameSingleton.GetText( i18nTextKey.UI_CHAT_DEFI_SOMEONE, userName ), delegate { onCancel.SafeInvoke( userName ); } ), null );
		}

		/// <summary>
		/// Shows the challenge to the chat UI; accept and decline go back with the challenger's
		/// name. It ends at once: the answer comes later from the UI.
		/// </summary>
		public IEnumerator OnChallengeReceived( string userName, Action<string> accept, Action<string> decline )
		{
			ChatUser user = GetUser( userName );
			bool answered = false;
			// The event and the message share one flag, so only the first answer, from either
			// place, reaches accept or decline.
			Action onAccept = delegate { if ( answered ) return; answered = true; accept.SafeInvoke( userName ); };
			Action onReject = delegate { if ( answered ) return; answered = true; decline.SafeInvoke( userName ); };
			OnChallengeReceivedFrom.SafeInvoke( user, onAccept, onReject );
			AddMessage( new ChatMessageChallengeReceived( user, null, GameSingleton.GetText( i18nTextKey.UI_CHAT_DEFI_BY_SOMEONE, userName ), onAccept, onReject ), null );
			yield break;
		}

		/// <summary>The challenge with this user ended (aborted or declined); message may be null.</summary>
		public void CancelChallengeWith( string userName, string message )
		{
			CleanChallengeInvitation( userName );
			// A null or empty message only cleans the challenge.
			if ( !string.IsNullOrEmpty( message ) )
				AddMessage( new ChatMessage( message, ChatMessage.Direction.Receive ), null );
		}

		public void CleanChallengeInvitation( string userName )
		{
			OnChallengeCleaned.SafeInvoke( userName );
		}

		#endregion

		#region spectating

		public void RequestWatch( string userName )
		{
			OnWatchRequested.SafeInvoke( userName );
		}

		public void RequestKickWatcher( string userName )
		{
			OnKickWatcherRequested.SafeInvoke( userName );
		}

		/// <summary>Whether this user watches the player's match now.</summary>
		public bool IsWatchingMe( string userName )
		{
			return userName != null && m_watchers.Contains( userName );
		}

		public void SetWatching( string userName, bool watching )
		{
			// HashSet Add and Remove return false when nothing changes, so repeats raise no event.
			bool changed = watching ? m_watchers.Add( userName ) : m_watchers.Remove( userName );
			if ( changed )
				OnWatchingChanged.SafeInvoke( userName, watching );
		}

		#endregion

		#region server messages

		void SetStatus( string user, ChatStatus status )
		{
			ChatStatus old;
			// The first report of a user always raises the event.
			if ( m_status.TryGetValue( user, out old ) && old == status )
				return;
			m_status[ user ] = status;
			OnUserStatusChanged.SafeInvoke( user, status );
		}

		void AddFriend( string name, string group, string alias )
		{
			ChatUser user = new ChatUser( name, group ?? string.Empty );
			if ( !string.IsNullOrEmpty( alias ) )
				user.DisplayedName = alias;
			ChatUser old;
			// Replacing a friend keeps its Mute flag and announces the removal first, so listeners
			// drop the old entry before the new one arrives.
			if ( m_friends.TryGetValue( name, out old ) )
			{
				user.Mute = old.Mute;
				OnFriendRemoved.SafeInvoke( name );
			}
			m_friends[ name ] = user;
			// Becoming a friend ends any pending invitation with that user.
			RemoveInvite( name );
			OnFriendAdded.SafeInvoke( user );
			// Re-announces the known status so a new entry shows it.
			OnUserStatusChanged.SafeInvoke( name, GetUserStatus( name ) );
		}

		void AddInviteSent( string userName )
		{
			// Friends and invitations already held are skipped with no event.
			if ( m_friends.ContainsKey( userName ) || !m_invitesSent.Add( userName ) )
				return;
			OnInvitationSent.SafeInvoke( GetUser( userName ) );
		}

		void AddInviteReceived( string userName )
		{
			if ( m_friends.ContainsKey( userName ) || !m_invitesReceived.Add( userName ) )
				return;
			OnInvitationReceived.SafeInvoke( GetUser( userName ) );
		}

		void RemoveInvite( string userName )
		{
			// The non-short-circuit | clears both sets even when the first removal succeeds.
			bool removed = m_invitesSent.Remove( userName ) | m_invitesReceived.Remove( userName );
			if ( removed )
				OnInvitationRemoved.SafeInvoke( userName );
		}

		/// <summary>An invite between me and another user: sent when I am its sender.</summary>
		void OnInvite( string fromUser, string toUser )
		{
			if ( UserNameEquals( fromUser, MyName ) )
				AddInviteSent( toUser );
			else
				AddInviteReceived( fromUser );
		}

		string Other( string fromUser, string toUser )
		{
			// The party that is not the player; when the player sent it, that is the receiver.
			return UserNameEquals( fromUser, MyName ) ? toUser : fromUser;
		}

		/// <summary>
		/// Receives the chat server's messages on the chat connection and hands them to the chat.
		/// </summary>
		private class ChatReceiver : MessageFrame
		{
			readonly Chat m_chat;

			public ChatReceiver( IConnection connection, Chat chat ) : base( connection )
			{
				m_chat = chat;
				// Each handler is a coroutine that ends at once; the server message type chooses
				// which handler runs.
				WhenReceiveEnqueue<Connected>( OnConnected );
				WhenReceiveEnqueue<Disconnected>( OnDisconnected );
				WhenReceiveEnqueue<Roster>( OnRoster );
				WhenReceiveEnqueue<UserPresence>( OnUserPresence );
				WhenReceiveEnqueue<UserOffline>( OnUserOffline );
				WhenReceiveEnqueue<EndpointOccupations>( OnEndpointOccupations );
				WhenReceiveEnqueue<UserMessage>( OnUserMessage );
				WhenReceiveEnqueue<InviteSent>( OnInviteSent );
				WhenReceiveEnqueue<InviteAccepted>( OnInviteAccepted );
				WhenReceiveEnqueue<InviteRejected>( OnInviteRejected );
				WhenReceiveEnqueue<InviteCancelled>( OnInviteCancelled );
				WhenReceiveEnqueue<FriendRemoved>( OnFriendRemoved );
				WhenReceiveEnqueue<FriendGroupSet>( OnFriendGroupSet );
				WhenReceiveEnqueue<GroupAdded>( OnGroupAdded );
				WhenReceiveEnqueue<GroupDeleted>( OnGroupDeleted );
				WhenReceiveEnqueue<FriendAliasSet>( OnFriendAliasSet );
			}

			IEnumerator OnConnected( Connected msg )
			{
				// The roster is asked for before the chat is marked connected and before presence
				// goes out.
				m_chat.m_frame.QueryRoster();
				m_chat.SetConnected( true );
				// Presence is sent only when the player has not chosen Offline.
				if ( m_chat.m_myStatus != ChatStatus.Offline )
					m_chat.m_frame.SetOccupation( m_chat.m_myStatus.ToOccupation() );
				// The current state tells what the player does now; without one the last known
				// occupation is sent.
				if ( Assets.Code.Game.Main.MainStateMachine.Instance != null && Assets.Code.Game.Main.MainStateMachine.Instance.CurrentState != null )
					Assets.Code.Game.Main.MainStateMachine.Instance.SetCurrentChatOccupation();
				else
					m_chat.m_frame.SetEndPointOccupation( m_chat.m_myOccupation.Occupation );
				yield break;
			}

			IEnumerator OnDisconnected( Disconnected msg )
			{
				m_chat.SetConnected( false );
				yield break;
			}

			IEnumerator OnRoster( Roster msg )
			{
				// Groups are replaced whole, but friends missing from this roster are not removed
				// here.
				m_chat.m_groups.Clear();
				m_chat.m_groups.AddRange( msg.GroupsList );
				foreach ( Friend friend in msg.FriendsList )
					m_chat.AddFriend( friend.User, friend.Group, friend.Alias );
				foreach ( InviteSent invite in msg.InvitesList )
					m_chat.OnInvite( invite.FromUser, invite.ToUser );
				yield break;
			}

			IEnumerator OnUserPresence( UserPresence msg )
			{
				m_chat.SetStatus( msg.User, msg.Occupation.ToChatStatus() );
				yield break;
			}

			IEnumerator OnUserOffline( UserOffline msg )
			{
				m_chat.SetStatus( msg.User, ChatStatus.Offline );
				yield break;
			}

			IEnumerator OnEndpointOccupations( EndpointOccupations msg )
			{
				// The occupation in this game wins over the ones in the other games.
				EndpointOccupation occupation = msg.OccupationsList.FirstOrDefault( o => o.AppId == ChatOccupation.App.OMG ) ?? msg.OccupationsList.FirstOrDefault();
				// With occupations from another app and from this game, the game's entry is used;
				// an empty list changes nothing.
				if ( occupation != null )
				{
					ChatOccupation chatOccupation = occupation.ToChatOccupation();
					m_chat.m_occupations[ msg.User ] = chatOccupation;
					m_chat.OnUserOccupationChanged.SafeInvoke( msg.User, chatOccupation );
				}
				yield break;
			}

			IEnumerator OnUserMessage( UserMessage msg )
			{
				// The sender becomes the first talking user.
				ChatUser from = m_chat.GetUser( msg.FromUser );
				m_chat.AddMessage( new ChatMessage( from, null, msg.Message, ChatMessage.Direction.Receive ), from );
				yield break;
			}

			IEnumerator OnInviteSent( InviteSent msg )
			{
				m_chat.OnInvite( msg.FromUser, msg.ToUser );
				yield break;
			}

			IEnumerator OnInviteAccepted( InviteAccepted msg )
			{
				string other = m_chat.Other( msg.FromUser, msg.ToUser );
				m_chat.RemoveInvite( other );
				// The roster tells the friend's group.
				m_chat.m_frame.QueryRoster();
				yield break;
			}

			IEnumerator OnInviteRejected( InviteRejected msg )
			{
				string other = m_chat.Other( msg.FromUser, msg.ToUser );
				// A rejection of the player's own invitation that never made it into the sent set
				// is reported as refused.
				if ( UserNameEquals( msg.FromUser, m_chat.MyName ) && !m_chat.m_invitesSent.Contains( other ) )
					m_chat.OnInvitationRefused.SafeInvoke( other );
				m_chat.RemoveInvite( other );
				yield break;
			}

			IEnumerator OnInviteCancelled( InviteCancelled msg )
			{
				// Either side may cancel; the invitation with the other user is dropped.
				m_chat.RemoveInvite( m_chat.Other( msg.FromUser, msg.ToUser ) );
				yield break;
			}

			IEnumerator OnFriendRemoved( FriendRemoved msg )
			{
				// The event is raised only if the user was a friend.
				if ( m_chat.m_friends.Remove( msg.Friend ) )
					m_chat.OnFriendRemoved.SafeInvoke( msg.Friend );
				yield break;
			}

			IEnumerator OnFriendGroupSet( FriendGroupSet msg )
			{
				ChatUser user;
				if ( m_chat.m_friends.TryGetValue( msg.Friend, out user ) )
					m_chat.AddFriend( user.NameUID, msg.Group, user.DisplayedName == user.NameUID ? null : user.DisplayedName );
				yield break;
			}

			IEnumerator OnGroupAdded( GroupAdded msg )
			{
				// A group already known is not added twice.
				if ( !m_chat.m_groups.Contains( msg.Group ) )
					m_chat.m_groups.Add( msg.Group );
				yield break;
			}

			IEnumerator OnGroupDeleted( GroupDeleted msg )
			{
				m_chat.m_groups.Remove( msg.Group );
				yield break;
			}

			IEnumerator OnFriendAliasSet( FriendAliasSet msg )
			{
				ChatUser user;
				// Rebuilds the friend with the same group and the new alias; an empty alias falls
				// back to the name.
				if ( m_chat.m_friends.TryGetValue( msg.Friend, out user ) )
					m_chat.AddFriend( user.NameUID, user.Group, msg.Alias );
				yield break;
			}
		}

		#endregion
	}
}
