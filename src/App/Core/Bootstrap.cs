/*
 * Holds an empty static method that the JIT is told never to inline, so each call stays a real
 * call.
 */
using System.Runtime.CompilerServices;

namespace App.Core
{
    class Bootstrap
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NoOperation()
        {
        }
    }
}
