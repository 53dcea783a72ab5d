/// <summary>
/// The main-menu section the player last went to, kept in the preferences saved on the server.
/// </summary>
public enum MainMenuGameType
{
	Play,
	Adventure,
	Shop,
	Collection,
}
