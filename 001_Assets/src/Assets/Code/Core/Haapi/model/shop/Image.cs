/*
 * One image entry holding its width, height and URL.
 */
namespace Assets.Code.Core.Haapi.model.shop
{
    public class Image
    {
        public int width;
        public int height;
        public string url;
    }
}
