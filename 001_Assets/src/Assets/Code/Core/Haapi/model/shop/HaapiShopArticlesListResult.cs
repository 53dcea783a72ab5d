/*
 * List of articles with their category and a total count.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiShopArticlesListResult
    {
        public List<Article> articles;
        public Category category;
        public int total;
    }
}
