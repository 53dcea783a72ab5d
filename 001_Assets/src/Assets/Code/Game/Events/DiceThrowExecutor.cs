/*
 * Runs a coin or die script on the fight object that threw. While a spell card's play is the root
 * event, a throw not triggered by a property is passed straight to the base executor instead.
 */
using Pelnerix.OMG.Games.Data.Events;
using System.Collections;

namespace Assets.Code.Game.Events
{
	public class DiceThrowExecutor : EventExecutor<DiceThrowEvent>
	{
		private static readonly DiceThrowExecutor m_instance = new DiceThrowExecutor();

		public static DiceThrowExecutor Instance
		{
			get { return m_instance; }
		}

		protected override ScriptContext CreateScriptContext(DiceThrowEvent evt)
		{
			Pelnerix.Core.Option<FightObject> opt = OmgMain.GetFightObject<FightObject>(evt.ConcernedFightObject);
			if (opt.HasValue)
			{
				return new ScriptContextIsoObject(evt, opt.Value);
			}

			// With no fight object found, a plain context without a target is returned rather than
			// null.
			return new ScriptContext(evt);
		}

		protected override IEnumerator Execute(DiceThrowEvent evt, GameEvent parent)
		{
			// Throws triggered by a property are never suppressed by the spell check.
			if (!evt.TriggeredByProperty)
			{
				// The root event's TradingCardId is the display id written by
				// CardToBePlayedExecutor.
				CardToBePlayedEvent cardToBePlayedEvent = GameEventLogicExecutor.Hierarchy.GetRootEvent<CardToBePlayedEvent>();
				if (null != cardToBePlayedEvent)
				{
					TradingCardAsset card = GameSingleton.Instance.GetTradingCard(cardToBePlayedEvent.TradingCardId);
					if (card.CardType == com.pelnerix.omg.data.CardType.Spell)
					{
						yield return base.Execute(evt, parent);

						// Do nothing during spell preview apparition
						yield break;
					}
				}
			}

			ScriptContextIsoObject scriptContext = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
			if (scriptContext != null)
			{
				FightObjectEventScript eventScript;

				switch ((com.pelnerix.omg.data.DiceThrowType)evt.ThrowType)
				{
					// A flipped coin maps to DiceThrown and a rolled die maps to DiceRolled.
					case com.pelnerix.omg.data.DiceThrowType.Coin:
						eventScript = FightObjectEventScript.DiceThrown;
						break;

					// Both die sizes share the DiceRolled script.
					case com.pelnerix.omg.data.DiceThrowType.Die6:
					case com.pelnerix.omg.data.DiceThrowType.Die4:
						eventScript = FightObjectEventScript.DiceRolled;
						break;

					// An unknown throw type logs an error and ends without calling base.Execute.
					default:
						UnityEngine.Debug.LogError("DiceThrowExecutor: unhandled throw type: " + (com.pelnerix.omg.data.DiceThrowType)evt.ThrowType);
						yield break;
				}

				ScriptSequence dofusHitScript = OmgMain.FightObjectScriptDictionary.Get(eventScript);
				if (null != dofusHitScript)
				{
					yield return OmgMain.ScriptManager.ExecuteScript(dofusHitScript, scriptContext);
				}
			}

			yield return base.Execute(evt, parent);
		}
	}
}
