/*
 * Promotion entry with a name, a description and an image string.
 */
namespace Assets.Code.Core.Haapi.model.shop
{
    public class Promo
    {
        public string name;
        public string description;
        public string image;
    }
}
