/*
 * Shop category tree node with value equality over all of its fields.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class Category
    {
        public int id;
        public string key;
        public string name;
        public string description;
        public string displaymode;
        public string url;
        public List<Category> child;

        protected bool Equals(Category other)
        {
            // id and every string are compared by value. child goes through object.Equals, so two
            // lists match only when both are null or are the same instance.
            return id == other.id && string.Equals(key, other.key) && string.Equals(name, other.name) && string.Equals(description, other.description) && string.Equals(displaymode, other.displaymode) && string.Equals(url, other.url) && Equals(child, other.child);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check keeps a Category from equalling an instance of a derived type.
            if (obj.GetType() != GetType()) return false;
            return Equals((Category) obj);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiplications wrap on overflow instead of throwing; for
            // example, id 3 with a null key gives 3 * 397 = 1191 before the next field is mixed
            // in. The hash uses public mutable fields, so a Category changed after it is added to
            // a hashed collection will no longer be found there.
            unchecked
            {
                int hashCode = id;
                hashCode = (hashCode * 397) ^ (key != null ? key.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (name != null ? name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (description != null ? description.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (displaymode != null ? displaymode.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (url != null ? url.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (child != null ? child.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
