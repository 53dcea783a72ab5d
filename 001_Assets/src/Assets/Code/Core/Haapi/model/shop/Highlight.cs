/*
 * Shop highlight with images, display mode, type, link and text, plus optional targets: a
 * category, an article, a gondola head or a direct string.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class Highlight
    {
        public int id;
        public List<Image> image;
        public HighlightDisplayMode mode;
        public HighlightType type;
        public string link;
        public string description;
        public string name;
        public Category external_category;
        public Article external_article;
        public GondolaHead external_gondolahead;
        public string external_direct;
    }
}
