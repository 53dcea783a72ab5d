/*
 * Default-unlock data that also records a FastChatEntry; the parameterless constructor leaves it
 * zero, which matches no FastChatEntry member because those start at one.
 */
using com.pelnerix.omg.data;

namespace com.pelnerix.omg.data
{	
	[EditionName("ChatUnlockedByDefault")]
	public class ChatUnlockedByDefault : AbstractUnlockedByDefault
	{
		
		FastChatEntry m_defaultPosition;
		
		public ChatUnlockedByDefault()
		{
		}
		
		public ChatUnlockedByDefault(FastChatEntry defaultPosition)
			: base()
		{
			m_defaultPosition=defaultPosition;
		}
		
		public FastChatEntry DefaultPosition
		{	
			get{return m_defaultPosition;} 
			set{m_defaultPosition=value;}
		}
		
	}
}
