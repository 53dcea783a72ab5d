/*
 * Chat message records whose fields are fixed at construction: the base class stamps the creation
 * time and tags a direction, while two subclasses add callbacks for answering a received challenge
 * or cancelling a sent one. The Color field can still be changed per message after creation.
 */
using System;
using UnityEngine;

namespace Assets.Code.Chat
{
	public class ChatMessage
	{
		public readonly ChatUser Sender;
		public readonly ChatUser Target;
		public readonly string Text;
		public readonly DateTime Date;

		public readonly Direction Type;

		public enum Direction
		{
			Send,
			Receive,
			ChallengeSent,
			ChallengeReceived,
			YourTurn
		}

		public static Color defaultcolor = Color.white;

		public Color Color = Color.white;

		public ChatMessage(ChatUser sender, ChatUser target, string text, Direction type)
		{
			Sender = sender;
			Target = target;
			Text = text;

			// Taken from the local clock when the message object is built.
			Date = DateTime.Now;

			Type = type;
		}

		/// <summary>
		/// Messages built through this overload have a null sender and target, so code reading
		/// Sender or Target must handle null.
		/// </summary>
		public ChatMessage( string text, Direction type ) : this( null,null, text, type )
		{
		}
	}

	public class ChatMessageChallengeReceived : ChatMessage
	{
		public readonly Action onAccept;

		public readonly Action onReject;


		public ChatMessageChallengeReceived( ChatUser sender, ChatUser target, string text, Action onAccept,Action onReject) : base( sender, target, text, Direction.ChallengeReceived)
		{
			this.onAccept = onAccept;
			this.onReject = onReject;
		}
	}

	public class ChatMessageChallengeSent : ChatMessage
	{
		public readonly Action onCancel;

		public ChatMessageChallengeSent( ChatUser sender, ChatUser target, string text, Action onCancel) : base( sender, target, text, Direction.ChallengeSent)
		{
			this.onCancel = onCancel;
		}
	}
}
