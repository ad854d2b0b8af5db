using System;
using System.Runtime.InteropServices;
using GenICam.Base;		// Namespace for exceptions

namespace GenICam.GenApi
{
	/// <summary>
	/// Class to implement a event adapter, which is used to attach nodes
	/// and get events when node values change.
	/// </summary>
	
	public abstract partial class EventAdapter : IDisposable
	{
		/// <summary>
		/// Releases the native resources when disposed by user code.
		/// </summary>

		protected void ReleaseOnDispose()
		{
			Disposing();
		}

		/// <summary>
		/// Releases the native resources when called by the garbage collector.
		/// </summary>

		protected void ReleaseOnFinalize()
		{
			Disposing();
		}

		/// <summary>
		/// Lets the native event adapter go. A wrapper built from a handle does not own the
		/// native object (managed stays false), so only the handle is cleared and CheckStatus
		/// throws afterwards.
		/// </summary>

		private unsafe void Disposing()
		{
			eventAdapterHandle = null;
		}
	}
}
