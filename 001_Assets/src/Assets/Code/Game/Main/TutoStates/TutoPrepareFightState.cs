/*
 * Tutorial versions of the two fight-preparation states. Each runs its usual work, then waits on
 * an optional tutorial-manager hook so tutorial scripts can play in between. Preparation chains
 * into the playground state, which ends by telling the fight state the player is ready for the
 * mulligan.
 */
using System.Collections;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using Assets.Code.Game.Main.FightStates;

namespace Assets.Code.Game.Main.TutoStates
{
	public class TutoPrepareFightState : PrepareFightState
	{
		public override IEnumerator Enter()
		{
			yield return base.Enter();

			if (TutoManager.Instance.OnPrepareFight != null)
				yield return TutoManager.Instance.OnPrepareFight();
		}

		protected override void GoToNextState()
		{
			Goto<TutoPreparePlaygroundFightState>();
		}
	}

	public class TutoPreparePlaygroundFightState : PreparePlaygroundFightState
	{
		public override IEnumerator Enter()
		{
			yield return OmgMain.Playground.PlayIntroAnimation();

			if (TutoManager.Instance.OnAfterPreparePlayground != null)
				yield return TutoManager.Instance.OnAfterPreparePlayground();

			FightState.PlayerReadyForMulligan();
		}
	}
}
