using System;
using System.Collections;
using System.Linq;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Network;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using Assets.Code.Core;
using Assets.Code.Game.Offerings;
using Google.ProtocolBuffers;
using Object = UnityEngine.Object;

namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// Sends offering commands and applies offering state pushed by the player service.
    /// </summary>
    public class OfferingsFrame : MessageFrame
    {
        public OfferingsFrame(IOmgConnection connection) : base(connection)
        {
            WhenReceiveEnqueue<OfferingObtainedEvent>(OnOfferingObtainedEvent);
            WhenReceiveEnqueue<OfferingsOwnedEvent>(OnOfferingsOwnedEvent);
            WhenReceiveEnqueue<OfferingsSheetsEvent>(OnOfferingsSheetEvent);
        }

        public void RevealOffering(OfferingId id)
        {
            var msg = RevealOfferingCmd.CreateBuilder().SetOfferingId(id.Value).Build();
            m_connection.Send(msg, OmgServerConnection.PLAYER_SERVICE_ID);
        }
        
        public void RewardOfferingsSheetCmd(OfferingSheetId id)
        {
            var msg = new RewardOfferingsSheetCmd.Builder().SetSheetId(id.Value).Build();
            m_connection.Send(msg, OmgServerConnection.PLAYER_SERVICE_ID);
        }

        private IEnumerator OnOfferingObtainedEvent(OfferingObtainedEvent msg)
        {
            // une condition pour différer le traitement du message car le manager est initialisé au chargement de l'écran de défilement
            ActionsDelaying.WhenDataLoaded.Execute(() =>
            {
                OmgMain.OfferingsManager.SetState(new OfferingId(msg.OfferingId), OfferingStatus.NewlyOwned);
            });

            yield break;
        }
        
        private IEnumerator OnOfferingsOwnedEvent(OfferingsOwnedEvent msg)
        {
            // une condition pour différer le traitement du message car le manager est initialisé au chargement de l'écran de défilement
            ActionsDelaying.WhenDataLoaded.Execute(() =>
            {
                // The owned lists replace the state as given, revealed first, then unrevealed.
                OmgMain.OfferingsManager.SetOfferingsOwned( msg.RevealedList.Select(id => new OfferingId(id)),  msg.UnrevealedList.Select(id => new OfferingId(id)));
            });

            yield break;
        }
        
        private IEnumerator OnOfferingsSheetEvent(OfferingsSheetsEvent msg)
        {
            // une condition pour différer le traitement du message car le manager est initialisé au chargement de l'écran de défilement
            ActionsDelaying.WhenDataLoaded.Execute(() =>
            {
                // Done is applied before Rewarded, so a sheet listed in both ends up Rewarded.
                OmgMain.OfferingsManager.SetSheetState(OfferingSheetState.Done, msg.DoneIdsList.Select(s => new OfferingSheetId(s)));
                OmgMain.OfferingsManager.SetSheetState(OfferingSheetState.Rewarded, msg.RewardedIdsList.Select(s => new OfferingSheetId(s)));

            });

            yield break;
        }
    }
}
