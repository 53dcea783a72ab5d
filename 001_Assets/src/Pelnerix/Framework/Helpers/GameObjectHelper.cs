using UnityEngine;

namespace Pelnerix.Framework.Helpers
{
    /// <summary>
    /// Helper class for gameObjects
    /// </summary>
    public static class GameObjectHelper
    {
        /// <summary>
        /// Use to check if o != null instead of directly checking since Unity override the Equals operation with gameObject, so you can have a gameObject that exist and that is not null from the viewpoint of C#, also resolve the problem completely
        /// More info here : http://answers.unity3d.com/questions/1024791/why-does-gameobjectdestroy-cause-problems-with.html
        /// </summary>
        /// <param name="o">The object to check the null</param>
        public static bool IsNull(GameObject o)
        {
            // Both checks go through UnityEngine.Object's overrides, so a destroyed object still
            // held by a reference reports true.
            return o == null || o.Equals(null);
        }
    }
}
