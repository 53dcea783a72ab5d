/*
 * Describes what a chat user is doing in which game, as an app id plus an occupation string, and
 * decides once at construction whether that user may be challenged. The static instances all use
 * app 17 (App.OMG). Occupations received from the protocol are turned into this type by
 * ToChatOccupation, and ToOccupation builds the protocol message back. Equality compares app id
 * and occupation string, so an instance built from a protocol message equals the matching static
 * instance.
 */
using UnityEngine;

namespace Assets.Code.Chat
{
	public class ChatOccupation
	{
		public readonly int AppId;
		public readonly string Occupation;

		public readonly bool CanBeChallenged;

		public static readonly ChatOccupation InSpectator = new ChatOccupation( "spectator" );
		public static readonly ChatOccupation InMatchMaking = new ChatOccupation( "matchmaking" );
		public static readonly ChatOccupation InGame = new ChatOccupation( "game" );
		public static readonly ChatOccupation InCollection = new ChatOccupation( "collection" );
		public static readonly ChatOccupation InShop = new ChatOccupation( "shop" );
		public static readonly ChatOccupation InTutorial = new ChatOccupation( "tutorial" );
		public static readonly ChatOccupation Idle = new ChatOccupation( "idle" );
		public static readonly ChatOccupation InTournament = new ChatOccupation( "tournament" );

		public string AppName
		{
			get
			{
				switch ( AppId )
				{
				case App.OMG:
					return "Krosmaga";
				case App.DOFUS:
					return "Dofus";
				case App.WAKFU:
					return "Wakfu";
				default:
					// Unknown ids produce a placeholder that includes the number, e.g. app id 3
					// gives "<game_unknow= 3>".
					return "<game_unknow= " + AppId + ">";
				}
			}
		}

		public Sprite AppIcon
		{
			get
			{
				switch ( AppId )
				{
				case App.OMG:
					return null;
				case App.DOFUS:
					return null;
				case App.WAKFU:
					return null;
				default:
					return null;
				}
			}
		}

		public ChatOccupation(int appId, string occupation)
		{
			AppId = appId;
			Occupation = occupation;
			// Both inputs are readonly, so this flag, computed once here, cannot go out of date.
			CanBeChallenged = AcceptChallenge( appId, occupation );
		}

		/// <summary>
		/// Only the static instances use this constructor, which ties them to App.OMG.
		/// </summary>
		private ChatOccupation( string occupation ) : this( App.OMG, occupation )
		{
		}

		/// <summary>
		/// The occupation strings are matched case-sensitively, so a value such as "Idle" falls to
		/// the default branch, logs an error and is refused.
		/// </summary>
		private static bool AcceptChallenge( int appId , string occupation  )
		{
			// only accept challenge for now in Krosmaga.
			if( appId != App.OMG ) return false;

			// only accept challenge while on Idle, Shop, Collection
			switch ( occupation )
			{
			case "idle":		    return true;
			case "collection":		return true;
			case "shop" 	:		return true;
			case "game"	 	:		return false;
			case "tutorial" :		return false;
			case "tournament" :     return false;
			case "matchmaking" : 	return false;
			case "spectator" :	    return false;
			default: UnityEngine.Debug.LogError( "Occupation not handled " + occupation ); return false;
			}

		}

		#region equality stuffs

		/// <summary>
		/// Does not check other for null; the public Equals rules out null and other types before
		/// calling this.
		/// </summary>
		protected bool Equals( ChatOccupation other )
		{
			return AppId == other.AppId && string.Equals( Occupation, other.Occupation );
		}

		public override bool Equals( object obj )
		{
			if( ReferenceEquals( null, obj ) )
			{
				return false;
			}
			if( ReferenceEquals( this, obj ) )
			{
				return true;
			}
			// Requires an exact type match, so a subclass instance never equals a base instance
			// holding the same values.
			if( obj.GetType() != GetType() )
			{
				return false;
			}
			return Equals( (ChatOccupation) obj );
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// The multiply spreads app ids before the XOR: app 17 gives 6749 XOR the
				// occupation's hash, and a null occupation adds 0.
				return ( AppId * 397 ) ^ ( Occupation != null ? Occupation.GetHashCode() : 0 );
			}
		}

		public static bool operator ==( ChatOccupation left , ChatOccupation right )
		{
			// The static object.Equals returns true for two nulls and false when only one side is
			// null, and otherwise calls the override, so == and != do not throw on null operands.
			return Equals( left, right );
		}

		public static bool operator !=( ChatOccupation left , ChatOccupation right )
		{
			return !Equals( left, right );
		}

		#endregion


		public static class App
		{
			public const int
				OMG = 17,
				DOFUS = 8,
				WAKFU = 9;
		}
	}

	public static class ChatOccupationExtension
	{
		/// <summary>
		/// Builds a new instance, so CanBeChallenged is evaluated for the incoming values, and an
		/// unknown occupation string logs an error at this point.
		/// </summary>
		public static ChatOccupation ToChatOccupation( this com.pelnerix.chat.Protocol.EndpointOccupation occupation )
		{
			return new ChatOccupation( occupation.AppId, occupation.Occupation );
		}

		public static com.pelnerix.chat.Protocol.EndpointOccupation ToOccupation( this ChatOccupation occupation )
		{
			// Only the app id and occupation string are written; CanBeChallenged is derived
			// locally and is not part of the message.
			return com.pelnerix.chat.Protocol.EndpointOccupation
				 .CreateBuilder()
				 .SetAppId( occupation.AppId )
				 .SetOccupation( occupation.Occupation )
				 .Build();
		}
	}
}
