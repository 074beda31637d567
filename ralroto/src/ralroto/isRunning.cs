using System;

namespace ralroto
{
    /// <summary>
    /// Some utility functions.
    /// </summary>
    public static class isRunning
    {
        /// <summary>
        /// Returns whether the current application is running on Microsoft .NET.
        /// </summary>
        /// <returns>true if the application is running on .NET, false otherwise.</returns>
        public static bool IsRunningOnDotNet()
        {
            // Type.GetType with a bare name searches only the calling assembly and the core
            // library, and only Mono's core library defines Mono.Runtime.
            return (Type.GetType("Mono.Runtime") == null); // simple and fast test
        }

        /// <summary>
        /// Returns whether the current application is running on Mono Runtime.
        /// </summary>
        public static bool IsRunningOnMono()
        {
            // Always the exact opposite of IsRunningOnDotNet.
            return (Type.GetType("Mono.Runtime") != null); // simple and fast test
        }
    }
}
