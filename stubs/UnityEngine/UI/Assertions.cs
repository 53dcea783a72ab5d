// Plain stand-in for the game engine's assertions (UnityEngine.Assertions), written for this project (not the real engine):
// a failed check throws AssertionException.
using System;
using System.Collections.Generic;

namespace UnityEngine.Assertions
{
    public class AssertionException : Exception
    {
        public AssertionException(string message, string userMessage)
            : base(userMessage == null ? message : message + "\n" + userMessage) { }
    }

    /// <summary>
    /// Unlike Unity, where Assert calls are removed from builds that don't define UNITY_ASSERTIONS,
    /// these checks run in every build.
    /// </summary>
    public static class Assert
    {
        public static void IsTrue(bool condition, string message = null)
        {
            if (!condition) throw new AssertionException("Value was False", message);
        }

        public static void IsNotNull(object value, string message = null)
        {
            if (value == null || (value is Object o && o == null)) throw new AssertionException("Value was Null", message);
        }

        public static void AreEqual<T>(T expected, T actual, string message = null)
        {
            if (!EqualityComparer<T>.Default.Equals(expected, actual))
                throw new AssertionException("Values are not equal.\nExpected: " + expected + " == " + actual, message);
        }
    }
}
