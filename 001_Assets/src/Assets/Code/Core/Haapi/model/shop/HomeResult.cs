/*
 * Shop home contents: categories, gondola head articles, main heads, and two Highlight lists for
 * the carousel and images.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HomeResult
    {
        public List<Category> categories;
        public List<Article> gondolahead_article;
        public List<GondolaHead> gondolahead_main;
        public List<Highlight> hightlight_carousel;
        public List<Highlight> hightlight_image;
    }
}
