#region Using Directives

using System;
using System.Runtime.InteropServices;

#endregion

/// <summary>
/// Platform Invoke declarations into the native GenApi library.
/// </summary>

internal static class NativeMethods
{
	/// <summary>
	/// Destroys a native event port; bit 0 of flags asks for its memory to be freed.
	/// </summary>
	[DllImport("GenApi")]
	internal static unsafe extern void DeleteEventPort(global::GenApi.CEventPort* port, uint flags);

	/// <summary>
	/// Copies the node pointers of b into a.
	/// </summary>
	[DllImport("GenApi")]
	internal static unsafe extern void AssignNodeVector(std.NodePointerVector* a, std.NodePointerVector* b);

	/// <summary>
	/// Hands a message to a native event adapter.
	/// </summary>
	[DllImport("GenApi")]
	internal static unsafe extern void DeliverMessage(global::GenApi.CEventAdapter* adapter, IntPtr message, int length);
}
