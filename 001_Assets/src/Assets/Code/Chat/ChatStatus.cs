namespace Assets.Code.Chat
{
	/// <summary>
	/// Presence of a chat user as the client shows it. Offline comes first: it is the value of a
	/// user the server has not reported yet, and the status list puts it last.
	/// </summary>
	public enum ChatStatus
	{
		Offline,
		Available,
		Away,
		Busy
	}
}
