namespace Assets.Code.Chat
{
	/// <summary>
	/// What a chat window needs from the chat: sending a message to a user.
	/// </summary>
	public interface IChat
	{
		void TellUser(ChatMessage message, ChatUser target);
	}
}
