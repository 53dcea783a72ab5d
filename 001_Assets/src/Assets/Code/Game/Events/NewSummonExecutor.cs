using System.Collections;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

namespace Assets.Code.Game.Events
{
	/// <summary>
	/// A summon appears: the synchronized state gets it at once with its card's stats, then the
	/// board spawns it on its cell (the Spawn Summon instruction, in a context of its own).
	/// </summary>
	public class NewSummonExecutor : EventExecutor<NewSummonEvent>
	{
		private static readonly NewSummonExecutor m_instance = new NewSummonExecutor();
		private static readonly InstructionSpawnSummon s_spawn = new InstructionSpawnSummon();

		public static NewSummonExecutor Instance
		{
			get { return m_instance; }
		}

		protected override void ExecuteImmediate(NewSummonEvent evt, GameEvent parent)
		{
			bool mine = OmgMain.FightInfo.GetSide(evt.OwnerFighter).IsMine();
			var state = new SummonSynchronizedState(evt.TradingCardId, evt.ConcernedFightObject, mine, evt.Where, evt.CardInstanceId);

			TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard((TradingCardId)evt.TradingCardId);
			SummonCardData cardData = null != tradingCard ? tradingCard.CardData as SummonCardData : null;
			if (null != cardData)
			{
				state.life = cardData.Life;
				state.attack = cardData.Attack;
				state.movement = cardData.MovementPoint;
				if (null != cardData.Properties)
				{
					foreach (SummonProperty property in cardData.Properties)
					{
						state.SetProperty(property);
					}
				}
			}

			OmgMain.BoardSynchronizedState.AddSummon(state);

			base.ExecuteImmediate(evt, parent);
		}

		protected override ScriptContext CreateScriptContext(NewSummonEvent evt)
		{
			return new ScriptContextTargetCell(evt, evt.Where.ToVector());
		}

		protected override IEnumerator Execute(NewSummonEvent evt, GameEvent parent)
		{
			ScriptContextTargetCell context = GameEventLogicExecutor.ContextStack.Get<ScriptContextTargetCell>(evt);
			if (null != context)
			{
				var sequence = new ScriptSequenceInstance(SpawnSequence.Get("NewSummon"), context);
				yield return ScriptManager.Reconnection ? s_spawn.ExecuteReconnection(sequence) : s_spawn.Execute(sequence);
			}

			yield return base.Execute(evt, parent);
		}
	}

	/// <summary>
	/// An AOE appears on the cell its card was played on: the synchronized state gets it at once,
	/// then the board spawns it (the Spawn AOE instruction, in a context of its own).
	/// </summary>
	public class NewAOEExecutor : EventExecutor<NewAOEEvent>
	{
		private static readonly NewAOEExecutor m_instance = new NewAOEExecutor();
		private static readonly Pelnerix.Scripting.InstructionSpawnAoe s_spawn = new Pelnerix.Scripting.InstructionSpawnAoe();

		public static NewAOEExecutor Instance
		{
			get { return m_instance; }
		}

		protected override void ExecuteImmediate(NewAOEEvent evt, GameEvent parent)
		{
			bool mine = OmgMain.FightInfo.GetSide(evt.OwnerFighter).IsMine();
			var state = new AoeSynchronizedState(evt.TradingCardId, evt.ConcernedFightObject, mine, GetCell(evt, mine), evt.CardInstanceId);

			TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard((TradingCardId)evt.TradingCardId);
			AoeCardData cardData = null != tradingCard ? tradingCard.CardData as AoeCardData : null;
			if (null != cardData)
			{
				state.type = cardData.AoeType;
			}

			OmgMain.BoardSynchronizedState.AddAoe(state);

			base.ExecuteImmediate(evt, parent);
		}

		protected override ScriptContext CreateScriptContext(NewAOEEvent evt)
		{
			bool mine = OmgMain.FightInfo.GetSide(evt.OwnerFighter).IsMine();
			return new ScriptContextTargetCell(evt, GetCell(evt, mine).ToVector());
		}

		protected override IEnumerator Execute(NewAOEEvent evt, GameEvent parent)
		{
			ScriptContextTargetCell context = GameEventLogicExecutor.ContextStack.Get<ScriptContextTargetCell>(evt);
			if (null != context)
			{
				var sequence = new ScriptSequenceInstance(SpawnSequence.Get("NewAOE"), context);
				yield return ScriptManager.Reconnection ? s_spawn.ExecuteReconnection(sequence) : s_spawn.Execute(sequence);
			}

			yield return base.Execute(evt, parent);
		}

		/// <summary>
		/// The cell of the card play that made the AOE: its cell, or for a row the cell in front
		/// of the owner's Dofus.
		/// </summary>
		private static Coords GetCell(NewAOEEvent evt, bool mine)
		{
			CardToBePlayedEvent played = GameEventLogicExecutor.Hierarchy.GetParentEvent<CardToBePlayedEvent>(evt);
			if (null != played && played.Location.HasCell)
			{
				return new Coords(played.Location.Cell.X, played.Location.Cell.Y);
			}
			if (null != played && played.Location.HasRowIndex)
			{
				return new Coords(BoardHelper.GetInFrontOfDofusColumn(mine), played.Location.RowIndex);
			}
			return new Coords(BoardHelper.GetInFrontOfDofusColumn(mine), 0);
		}
	}

	/// <summary>
	/// The empty sequences the spawn instructions run in when an event, not a card script,
	/// spawns an object.
	/// </summary>
	internal static class SpawnSequence
	{
		private static readonly System.Collections.Generic.Dictionary<string, ScriptSequence> s_sequences = new System.Collections.Generic.Dictionary<string, ScriptSequence>();

		public static ScriptSequence Get(string name)
		{
			ScriptSequence sequence;
			if (!s_sequences.TryGetValue(name, out sequence) || null == sequence)
			{
				sequence = ScriptableObject.CreateInstance<ScriptSequence>();
				sequence.name = name;
				s_sequences[name] = sequence;
			}
			return sequence;
		}
	}
}
