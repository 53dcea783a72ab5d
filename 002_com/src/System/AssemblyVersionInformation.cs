/*
 * Internal string constant holding the assembly version, inside namespace System.
 */
using System;

namespace System {
	internal static class AssemblyVersionInformation {
		internal const String Version = "0.9.0";
	}
}
