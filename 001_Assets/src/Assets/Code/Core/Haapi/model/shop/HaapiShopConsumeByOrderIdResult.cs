/*
 * Result listing KardConsume entries for an order.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiShopConsumeByOrderIdResult
    {
        public List<KardConsume> kard;
    }

    /// <summary>
    /// Each entry can hold nested Kard items and a Krosmaster with pedestal data.
    /// </summary>
    public class KardConsume
    {
        public int id;
        public string type;
        public string name;
        public string description;
        public List<Kard> kard_multiple;
        public Krosmaster kard_krosmaster;
    }

}
