using System;
namespace System
{
    /// <summary>
    ///   Holds version informations of the current assembly
    /// </summary>
    internal static class AssemblyVersionInformation
    {
        /// <summary>
        ///   Current version of the assembly
        /// </summary>
        internal const string Version = "0.9.0";
    }
}
