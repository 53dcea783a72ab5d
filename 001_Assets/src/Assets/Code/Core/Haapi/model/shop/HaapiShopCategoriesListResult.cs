/*
 * Wraps the list of shop categories returned by the service.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiShopCategoriesListResult
    {
        public List<Category> categories;
    }
}
