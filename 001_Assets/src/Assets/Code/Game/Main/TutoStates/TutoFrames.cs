using System.Collections;
using Assets.Code.Game.Main.FightStates;
using Pelnerix.OMG.Network;
using UnityEngine;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;

namespace Assets.Code.Game.Main.TutoStates
{
	/// <summary>
	/// Fight frame of a tutorial fight: the tutorial script may act before and after each start
	/// of turn.
	/// </summary>
	public class TutoFightFrame : FightFrame
	{
		public TutoFightFrame(IOmgConnection connection, IFightStateMachine fightStateMachine)
			: base(connection, fightStateMachine)
		{
		}

		protected override IEnumerator OnStartOfTurnEvent(StartOfTurnEvent msg)
		{
			TutoManager manager = TutoManager.Instance;
			if (manager.OnBeforeStartOfTurn != null)
			{
				yield return manager.OnBeforeStartOfTurn(msg);
			}
			yield return base.OnStartOfTurnEvent(msg);
			if (manager.OnAfterStartOfTurn != null)
			{
				yield return manager.OnAfterStartOfTurn(msg);
			}
		}
	}

	/// <summary>
	/// The player's turn in a tutorial fight: the script may hide the end-of-turn button, refuse
	/// an end of turn or a card drop, and makes secondary targets compulsory while it asks so.
	/// </summary>
	public class TutoMyTurnFrame : MyTurnFrame
	{
		public TutoMyTurnFrame(IOmgConnection connection) : base(connection)
		{
		}

		protected override bool ActiveEndOfTurn
		{
			get { return TutoManager.Instance.ActiveEndTurnButton; }
		}

		protected override void EndOfTurnClick()
		{
			var onEndTurnClick = TutoManager.Instance.OnEndTurnClick;
			if (onEndTurnClick != null && !onEndTurnClick())
			{
				return;
			}
			base.EndOfTurnClick();
		}

		protected override void OnCardDragEnd(CardView cardView, Vector3 position, CardPlayingState playingState)
		{
			var lockOnCardDragEnd = TutoManager.Instance.LockOnCardDragEnd;
			if (lockOnCardDragEnd != null && lockOnCardDragEnd(cardView))
			{
				OnCardDragError(cardView, false);
				return;
			}
			base.OnCardDragEnd(cardView, position, playingState);
		}

		protected override bool IsSecondaryTargetOptionnal(com.pelnerix.omg.data.CardData cardData)
		{
			return !TutoManager.Instance.ForceSecondaryTarget && base.IsSecondaryTargetOptionnal(cardData);
		}
	}

	/// <summary>The opponent's turn in a tutorial fight, played by the server's script.</summary>
	public class TutoOpponentTurnFrame : OpponentTurnFrame
	{
		public TutoOpponentTurnFrame(IOmgConnection connection) : base(connection)
		{
		}
	}
}
