/*
 * Reports which runtime is running the process. The Mono runtime is detected by whether the type
 * "Mono.Runtime" can be loaded, so the two checks always return opposite results.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.DirectoryServices;
using System.Web.Services.Protocols;

namespace vpxecmd
{
	#pragma warning disable 169
    public static class isRunning
    {
        #pragma warning restore 169
        public static Boolean IsRunningOnMono()
        {
            return Type.GetType("Mono.Runtime") != null;
        }
        public static Boolean IsRunningOnDotNet()
        {
            return Type.GetType("Mono.Runtime") == null;
        }
    }
}
