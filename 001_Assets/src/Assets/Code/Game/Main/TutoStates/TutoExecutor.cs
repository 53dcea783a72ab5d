using System;
using System.Collections;
using Assets.Code.Game.Main.TutoStates.TutoDsl;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;

namespace Assets.Code.Game.Main.TutoStates
{
	/// <summary>
	/// Script of one tutorial fight: it hangs its steps on the TutoManager hooks for the time of
	/// the fight and takes them off in Dispose.
	/// </summary>
	public abstract class TutoExecutor : IDisposable
	{
		private int m_alliedTurns;

		/// <summary>Text of the mission shown once the board is ready.</summary>
		protected abstract i18nTextKey MissionKey { get; }

		/// <summary>Goals said by the player's god at the start of his first turns, in order.</summary>
		protected abstract i18nTextKey[] GoalKeys { get; }

		/// <summary>The mission panel of this fight.</summary>
		protected abstract TutoMissionUI MissionPanel { get; }

		public virtual IEnumerator Initialize()
		{
			TutoManager manager = TutoManager.Instance;
			manager.ActiveEndTurnButton = true;
			manager.ForceSecondaryTarget = true;
			manager.OnAfterPreparePlayground = AfterPreparePlayground;
			manager.OnAfterStartOfTurn = AfterStartOfTurn;
			yield break;
		}

		protected virtual IEnumerator AfterPreparePlayground()
		{
			yield return TutoScript.Sequence(
				() => TutoScript.Comment(MissionKey),
				() => TutoScript.Mission(MissionPanel));
		}

		/// <summary>Each of the player's first turns starts with the next goal.</summary>
		protected virtual IEnumerator AfterStartOfTurn(StartOfTurnEvent msg)
		{
			if (OmgMain.FightInfo == null || OmgMain.FightInfo.Allied == null || msg.PlayerIndex != OmgMain.FightInfo.Allied.Index)
			{
				yield break;
			}
			i18nTextKey[] goals = GoalKeys;
			if (m_alliedTurns < goals.Length)
			{
				yield return TutoScript.Ally(goals[m_alliedTurns], TutoManager.TOOLTIP_DURATION);
			}
			m_alliedTurns++;
		}

		public virtual void Dispose()
		{
			TutoManager manager = TutoManager.Instance;
			manager.OnPrepareFight = null;
			manager.OnAfterPreparePlayground = null;
			manager.OnBeforePrepareDofus = null;
			manager.OnAfterPrepareDofus = null;
			manager.OnEndTurnClick = null;
			manager.LockOnCardDragEnd = null;
			manager.OnBeforeStartOfTurn = null;
			manager.OnAfterStartOfTurn = null;
			manager.OnMulliganTerminated = null;
			manager.ActiveEndTurnButton = true;
			manager.ForceSecondaryTarget = true;
		}
	}

	/// <summary>First fight: summons and the Dofus.</summary>
	public class Tuto1Executor : TutoExecutor
	{
		protected override i18nTextKey MissionKey { get { return i18nTextKey.TUTO_01_MISSION; } }

		protected override i18nTextKey[] GoalKeys
		{
			get { return new[] { i18nTextKey.TUTO_01_GOAL_01, i18nTextKey.TUTO_01_GOAL_02 }; }
		}

		protected override TutoMissionUI MissionPanel { get { return TutoManager.Instance.Ui != null ? TutoManager.Instance.Ui.Mission1 : null; } }
	}

	/// <summary>Second fight: action points and secondary targets.</summary>
	public class Tuto2Executor : TutoExecutor
	{
		protected override i18nTextKey MissionKey { get { return i18nTextKey.TUTO_02_MISSION; } }

		protected override i18nTextKey[] GoalKeys
		{
			get { return new[] { i18nTextKey.TUTO_02_GOAL_01, i18nTextKey.TUTO_02_GOAL_02, i18nTextKey.TUTO_02_PA_TURN_INFO }; }
		}

		protected override TutoMissionUI MissionPanel { get { return TutoManager.Instance.Ui != null ? TutoManager.Instance.Ui.Mission2 : null; } }
	}

	/// <summary>Third fight: the whole game, with the player's god's cards.</summary>
	public class Tuto3Executor : TutoExecutor
	{
		protected override i18nTextKey MissionKey { get { return i18nTextKey.TUTO_03_MISSION; } }

		protected override i18nTextKey[] GoalKeys
		{
			get { return new[] { i18nTextKey.TUTO_03_GOAL_01 }; }
		}

		protected override TutoMissionUI MissionPanel { get { return TutoManager.Instance.Ui != null ? TutoManager.Instance.Ui.Mission3 : null; } }

		public override IEnumerator Initialize()
		{
			yield return base.Initialize();
			// The last fight is played as a real one: secondary targets may be left out.
			TutoManager.Instance.ForceSecondaryTarget = false;
		}
	}
}
