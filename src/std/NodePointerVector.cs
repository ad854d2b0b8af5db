/*
 * Gives managed code a native node-pointer vector type whose assignment runs entirely in native
 * code.
 */
#region Using Directives

using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualC;

#endregion

#region NameSpaces

namespace std
{
    [MiscellaneousBits( 64 ), DebugInfoInPDB, NativeCppClass]
    internal struct NodePointerVector
    {
        [SpecialName]
		unsafe public static void Assign(NodePointerVector* a, NodePointerVector* b)
        {
            // Both pointers go to the native helper unchecked, so callers must pass valid vectors.
            NativeMethods.AssignNodeVector(a, b);
        }
    }
}

#endregion
