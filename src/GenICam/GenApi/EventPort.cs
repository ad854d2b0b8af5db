#region Using Directives

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GenICam.Base;
using System.Runtime.CompilerServices;

#endregion

#region NameSpaces

namespace GenICam.GenApi
{
	#region documentation

	/// <summary>
	/// Port designed for eventing. You can get from this port the number of connected nodes.
	/// </summary>

	#endregion

	public class EventPort : Port
	{
		#region member variables

		/// <summary>
		/// Typed view of the same native pointer the base Port holds, read back through Handle
		/// after the base constructor has run.
		/// </summary>
		private unsafe global::GenApi.CEventPort* eventPortHandle;

		private bool managed;

		private INode attachedNode;

		#endregion

		#region constructors

		/// <summary>
		/// Creates an new event port object from a native CEventPort class handle.
		/// </summary>
		/// <param name="handle">Native CEventPort class handle.</param>

        protected unsafe EventPort(IntPtr handle) : base(handle)
		{
			// Reads Handle rather than the argument so this pointer always matches what the base
			// class stored.
			eventPortHandle = (global::GenApi.CEventPort*)Handle.ToPointer();
			// Not owned by default, so both release paths skip DeleteEventPort unless ownership is
			// set.
			managed = false;
			attachedNode = null;
		}

		#endregion

		#region methods


        private unsafe void ReleaseOnDispose()
		{
			// Deletes only when the pointer is non-null and owned; the null assignment afterwards
			// makes a repeated call do nothing.
			if (eventPortHandle != null && managed)
			{
				NativeMethods.DeleteEventPort(eventPortHandle, 1u);
				eventPortHandle = null;
			}
		}
        /// <summary>
        /// Same rule as ReleaseOnDispose, for the finalizer path.
        /// </summary>
        private unsafe void ReleaseOnFinalize()
		{
			if (eventPortHandle != null && managed)
			{
				NativeMethods.DeleteEventPort(eventPortHandle, 1u);
				eventPortHandle = null;
			}
		}


		#region static methods

		/// <summary>
		/// Returns a specialized GenApi event port object that wraps a port with a given native handle.
		/// </summary>
		/// <param name="handle">Native CEventPort class handle.</param>

		public static EventPort FromHandle(IntPtr handle)
		{
			// Each call creates a new wrapper that does not own the native port, so several
			// wrappers may share one handle without a double delete.
			return new EventPort(handle);
		}

		#endregion

		/// <summary>
		/// Check that port held C++ handle is not null and node is attached.
		/// </summary>

        protected unsafe void CheckStatus()
		{
			if (eventPortHandle==null)
				throw new RuntimeException("Native event port not available");
			// The cast assumes the attached node is a Node; other INode implementations would
			// throw here.
			if (attachedNode!=null && ((Node)attachedNode).Disposed)
				throw new InvalidOperationException("Attached node has been disposed");
		}

		#region IDisposable members

		/// <summary>
		/// Frees unmanaged resources.
		/// </summary>

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The try/finally makes sure the base Port is released even when releasing the
				// event port throws.
				try
				{
					ReleaseOnDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ReleaseOnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		#endregion

		#endregion
	}
}

#endregion
