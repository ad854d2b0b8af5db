#region Using Directives

using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#endregion

#region NameSpaces

namespace GenApi
{
	/// <summary>
	/// Opaque native classes of the GenApi library; the wrappers only hold pointers to them.
	/// </summary>

	[MiscellaneousBits(64), DebugInfoInPDB, NativeCppClass]
	public struct CEventAdapter
	{
	}

	[MiscellaneousBits(64), DebugInfoInPDB, NativeCppClass]
	public struct CEventPort
	{
	}

	[MiscellaneousBits(64), DebugInfoInPDB, NativeCppClass]
	public struct CChunkAdapter
	{
	}

	[MiscellaneousBits(64), DebugInfoInPDB, NativeCppClass]
	public struct CPort
	{
	}
}

#endregion
