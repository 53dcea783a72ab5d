/*
 * Tells the fight state the player is ready for the mulligan, plays the playground intro, then
 * creates the fast chat UI with false, where reconnection passes true.
 */
using System.Collections;
using Pelnerix.Core;

namespace Assets.Code.Game.Main.FightStates
{
	public class PreparePlaygroundFightState : FightStateBehaviour
	{
		public PreparePlaygroundFightState()
		{
		}

		public override IEnumerator Enter()
		{
			FightState.PlayerReadyForMulligan();
			yield return OmgMain.Playground.PlayIntroAnimation();
			yield return FightState.CreateFastChatUI(false);
			yield break;
		}

		protected override IEnumerator Terminate(bool transition, Option<FightStateBehaviour> nextState)
		{
			yield break;
		}
	}
}
