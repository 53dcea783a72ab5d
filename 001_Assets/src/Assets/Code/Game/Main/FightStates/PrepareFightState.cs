/*
 * Resets the board and both fighters' counters for a fresh fight, then moves on at once. Enter
 * fills each drawing pile with that fighter's deck count, empties both discard piles, zeroes
 * action points and desaturates both info panels before calling GoToNextState.
 */
using System.Collections;
using Pelnerix.Core;

namespace Assets.Code.Game.Main.FightStates
{
	public class PrepareFightState : FightStateBehaviour
	{
		public PrepareFightState()
		{
		}

		public override IEnumerator Enter()
		{
			Board board = OmgMain.Playground.Board;
			board.AllyDrawingPile.Fill(OmgMain.FightInfo.Allied.deckCardCount);
			board.OpponentDrawingPile.Fill(OmgMain.FightInfo.Opponent.deckCardCount);
			board.AllyDiscardPile.Fill(0);
			board.OpponentDiscardPile.Fill(0);
			PrepareFightState.ResetActionPoint(FightSide.Allied, 0, 0, 0);
			PrepareFightState.ResetActionPoint(FightSide.Opponent, 0, 0, 0);
			FrontGameUI frontGameUI = OmgMain.FrontGameUI;
			frontGameUI.AlliedInfo.Desaturate = true;
			frontGameUI.OpponentInfo.Desaturate = true;
			this.GoToNextState();
			yield break;
		}

		/// <summary>
		/// Virtual so a subclass can choose another next state; by default it goes to
		/// PreparePlaygroundFightState.
		/// </summary>
		protected virtual void GoToNextState()
		{
			this.Goto<PreparePlaygroundFightState>();
		}

		/// <summary>
		/// Also used on reconnection. The max goes only to the UI, while current and reserve are
		/// stored on the fighter before its UI is refreshed.
		/// </summary>
		public static void ResetActionPoint(FightSide side, int current, int max, int reserve)
		{
			FrontGameUI frontGameUI = OmgMain.FrontGameUI;
			frontGameUI.SetPaReserve(side, reserve, false);
			frontGameUI.SetAvailableActionPoint(side, max);
			Fighter fighter = OmgMain.FightInfo.GetFighter(side);
			fighter.actionPoints = current;
			fighter.actionPointReserve = reserve;
			fighter.UpdateActionPointsUI();
			fighter.UpdateActionPointReserveUI(false);
		}

		protected override IEnumerator Terminate(bool transition, Option<FightStateBehaviour> nextState)
		{
			yield break;
		}
	}
}
