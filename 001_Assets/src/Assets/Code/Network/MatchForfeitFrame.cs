/*
 * Resigns the current game as soon as the frame is built, and disposes the frame once the server
 * reports that the game has finished.
 */
using System.Collections;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using Pelnerix.OMG.Network;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
 
namespace Assets.Code.Network
{
  public class MatchForfeitFrame : MessageFrame
  {
    public MatchForfeitFrame(IConnection connection)
      : base(connection)
     {
      // The handler is registered before the resign command is sent, so it is in place when the
      // finished event comes back.
      this.WhenReceiveEnqueue<GameFinishedEvent>(OnGameFinished);
      OmgMain.Connection.Send(ResignCmd.DefaultInstance, OmgServerConnection.GAME_SERVICE_ID);
    }

    private IEnumerator OnGameFinished(GameFinishedEvent evt)
    {
      Dispose();
      yield break;
    }
  }
}
