/*
 * Chat participant whose identity is the name given at construction: equality and hashing use only
 * NameUID, so DisplayedName and Mute can change without affecting dictionary or set lookups.
 */
namespace Assets.Code.Chat
{
	public class ChatUser
	{
		public readonly string NameUID;
		public readonly string Group;

		public string DisplayedName;
		public bool Mute { get; set; }

		public ChatUser(string name, string group = "")
		{
			DisplayedName = name;
			NameUID = name;
			Group = group;
		}

		#region comparison methods

		protected bool Equals( ChatUser other )
		{
			return string.Equals( NameUID, other.NameUID );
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

			if( obj.GetType() != GetType() )
			{
				return false;
			}

			return Equals( (ChatUser)obj );
		}

		public override int GetHashCode()
		{
			// Throws when NameUID is null, which is the case when the constructor received a null
			// name.
			return NameUID.GetHashCode();
		}

		#endregion

	}
}
