/*
 * Converts between the local ChatStatus values and the protocol's UserOccupation in both
 * directions, pairing Available with ONLINE, Away with AWAY and Busy with DND.
 */
using System;
using UnityEngine;

namespace Assets.Code.Chat
{
	public static class ChatStatusExtension
	{
		public static ChatStatus ToChatStatus( this com.pelnerix.chat.Protocol.UserOccupation occupation )
		{
			switch ( occupation )
			{
			case com.pelnerix.chat.Protocol.UserOccupation.ONLINE:	return ChatStatus.Available;
			case com.pelnerix.chat.Protocol.UserOccupation.AWAY:		return ChatStatus.Away;
			case com.pelnerix.chat.Protocol.UserOccupation.DND:		return ChatStatus.Busy;
			default:
				// Any protocol value outside those three throws instead of mapping to a fallback,
				// so a caller that may receive other values has to catch this.
				throw new ArgumentOutOfRangeException( "occupation" );
			}
		}

		public static com.pelnerix.chat.Protocol.UserOccupation ToOccupation( this ChatStatus status )
		{
			switch ( status )
			{
			case ChatStatus.Available: 	return com.pelnerix.chat.Protocol.UserOccupation.ONLINE;
			case ChatStatus.Away: 		return com.pelnerix.chat.Protocol.UserOccupation.AWAY;
			case ChatStatus.Busy: 		return com.pelnerix.chat.Protocol.UserOccupation.DND;
			default: throw new ArgumentOutOfRangeException( "status" );
			}
		}


		public static Sprite GetImage( this ChatStatus status )
		{
			return null;
		}
	}
}
