/*
 * Records tutorial progress in the profile first, then sends a matching request to the player
 * service. Each method returns early when the profile already has the step or block, so a repeated
 * call sends nothing. Reaching Tuto3Complete also sends an Adjust event.
 */
using static Pelnerix.OMG.Games.TutorialPublicProtocol;
using Pelnerix.OMG.Network;
using com.adjust.sdk;

namespace Assets.Code.Game.Main.TutoStates
{
	public class TutoHelper
	{
		public static void UpdateTutoState(com.pelnerix.omg.data.TutorialStep step)
		{
			// Steps only move forward: if Tuto2 is already recorded, a call with Tuto1 does
			// nothing.
			if (OmgMain.PlayerProfile.TutoStep >= step) return;

			OmgMain.PlayerProfile.TutoStep = step;

			var request = TutorialUpdateRequest.CreateBuilder()
				.SetStep((int) step)
				.Build();
			OmgMain.Connection.Send(request, OmgServerConnection.PLAYER_SERVICE_ID);

			if (step == com.pelnerix.omg.data.TutorialStep.Tuto3Complete)
			{
				Adjust.trackEvent(new AdjustEvent("ADJUST_EVENT_TOKEN"));
			}
		}

		public static void UnlockTutoBlock(com.pelnerix.omg.data.TutorialBlock block)
		{
			if (OmgMain.PlayerProfile.IsTutorialBlockDone(block)) return;

			OmgMain.PlayerProfile.UnlockTutoBlock(block);

			var request = TutorialBlockUnlockRequest.CreateBuilder()
				.SetBlock((int) block)
				.Build();
			OmgMain.Connection.Send(request, OmgServerConnection.PLAYER_SERVICE_ID);
		}
	}
}
