/*
 * Message frame that sends a fast-chat choice to the game service as a FastChatCmd carrying the
 * entry's integer value.
 */
using Pelnerix.OMG.Games;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using Pelnerix.OMG.Network;
using com.pelnerix.omg.data;

public class FastChatFrame : MessageFrame
{
	public FastChatFrame(IConnection connection)
		: base(connection)
	{
	}

	public void Send(FastChatEntry entry)
	{
		var cmd = FastChatCmd.CreateBuilder().SetEntry((int)entry).Build();
		m_connection.Send(cmd, OmgServerConnection.GAME_SERVICE_ID, false);
	}
}
