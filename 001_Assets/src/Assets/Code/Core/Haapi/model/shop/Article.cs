/*
 * Shop article data. Prices, dates and stock are nullable and may be null. Images come as an
 * IEnumerable, while references and promos come as Lists.
 */
using System;
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class Article
    {
        public int id;
        public string key;
        public string name;
        public string subtitle;
        public string description;
        public CurrencyEnum currency;
        public float? original_price;
        public float? price;
        public DateTime? startdate;
        public DateTime? enddate;
        public int? stock;
        public IEnumerable<Image> image;
        public List<Reference> references;
        public List<Promo> promo;
    }
}
