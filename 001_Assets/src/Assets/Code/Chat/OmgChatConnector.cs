/*
 * Connects the chat once everything it needs is in place. Connect only stores the chat, server
 * data and service. After the player profile has loaded, a coroutine checks every frame until the
 * server data and the service have been supplied and GameSingleton is initialized, and it then
 * connects only if the configuration enables chat.
 */
using System.Collections;
using com.pelnerix.chat;
using UnityEngine;
using static Pelnerix.Spin.CommonMessages;
using static com.pelnerix.chat.Protocol;
using Google.ProtocolBuffers;
using static UrlsConf;

namespace Assets.Code.Chat
{
	[RequireComponent( typeof( Chat ) )]
	public class OmgChatConnector : ChatConnector
	{
		Chat							m_chat;
		ServerData						m_chatServer;
		Pelnerix.Spin.CommonMessages.ServiceId m_chatService;

		void Start()
		{
			OmgMain.OnPlayerProfileLoaded += () => StartCoroutine( ConnectWhenReady() );
		}

		IEnumerator ConnectWhenReady()
		{
			while ( m_chatServer == null || m_chatService == null || !GameSingleton.IsInitialized )
				yield return null;

			if ( OmgMain.Configuration.UseChat )
			{
				UnityEngine.Debug.Log( "chat information: ready => start connection" );
				ConnectChat();
			}
			else
				UnityEngine.Debug.Log( "chat deactivated in config!" );
		}

		public override void Connect( Chat chat, ServerData chatServer, Pelnerix.Spin.CommonMessages.ServiceId chatService )
		{
			// Only stores the values; the actual connection is made later, by ConnectWhenReady,
			// once its conditions hold.
			m_chat          = chat;
			m_chatServer    = chatServer;
			m_chatService   = chatService;
		}

		#region chat server DoS

		/// <summary>
		/// Connect to the chat system
		/// </summary>
		public void ConnectChat()
		{
			m_chat.Connect( m_chatService, m_chatServer );
		}

		#endregion
	}
}
