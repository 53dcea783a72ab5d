// Plain stand-in for the game engine's serialization attributes (UnityEngine.Serialization), written for this project
// (not the real engine): the attribute marks a field's former name; nothing reads it.
using System;

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true, Inherited = false)]
    public class FormerlySerializedAsAttribute : Attribute
    {
        public FormerlySerializedAsAttribute(string oldName) { }
    }
}
