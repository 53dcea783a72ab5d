/*
 * Message frame that subscribes to four shop-related server events and forwards each one to the
 * player profile's HaapiShopManager. Each handler passes its call to WhenDataLoaded.Execute
 * instead of calling the manager directly, then ends at once as a one-step coroutine.
 */
using System.Collections;
using static Pelnerix.OMG.Games.ShopPublicProtocol;
using Pelnerix.OMG.Network;
using static Assets.Code.Core.ActionsDelaying;

namespace Assets.Code.Game.Shop
{
    public class HaapiShopManagerFrame : MessageFrame
    {
        private readonly HaapiShopManager m_haapiShopManager;

        public HaapiShopManagerFrame(IConnection connection) : base(connection)
        {
            // Handlers are registered in the constructor, so they are active as soon as the frame
            // exists.
            WhenReceiveEnqueue<ShopApiKeyEvent>(OnShopApiKey);
            WhenReceiveEnqueue<ShopApiKeyErrorEvent>(OnShopApiKeyError);
            WhenReceiveEnqueue<GameActionConsumedEvent>(OnGameActionConsumed);
            WhenReceiveEnqueue<ShopSpecialOffer>(OnShopSpecialOffer);
        }

        private IEnumerator OnShopSpecialOffer(ShopSpecialOffer e)
        {
            // The manager is looked up through OmgMain.PlayerProfile when the deferred action
            // runs, not when the event arrives.
            WhenDataLoaded.Execute(() => { OmgMain.PlayerProfile.HaapiShopManager.OnShopSpecialOffer(e); });
            yield break;
        }

        private IEnumerator OnShopApiKey(ShopApiKeyEvent e)
        {
            WhenDataLoaded.Execute(() => { OmgMain.PlayerProfile.HaapiShopManager.OnShopApiKey(e); });
            yield break;
        }

        private IEnumerator OnShopApiKeyError(ShopApiKeyErrorEvent e)
        {
            WhenDataLoaded.Execute(() => { OmgMain.PlayerProfile.HaapiShopManager.OnShopApiKeyErrorEvent(e); });
            yield break;
        }

        private IEnumerator OnGameActionConsumed(GameActionConsumedEvent e)
        {
            WhenDataLoaded.Execute(() => { OmgMain.PlayerProfile.HaapiShopManager.OnGameActionConsumedEvent(e); });
            yield break;
        }
    }
}
