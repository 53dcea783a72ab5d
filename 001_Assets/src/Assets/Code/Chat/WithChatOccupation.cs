namespace Assets.Code.Chat
{
	/// <summary>
	/// A state that tells the chat what the player is doing while in it.
	/// </summary>
	public interface WithChatOccupation
	{
		ChatOccupation ChatOccupation { get; }
	}
}
