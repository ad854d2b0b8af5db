#region Using Directives

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GenICam.Base;

#endregion

#region NameSpaces

namespace GenICam.GenApi
{
	#region documentation

	/// <summary><para>
	/// Message receiving object for async node changed events.</para>
	/// </summary>

	#endregion

	public abstract partial class EventAdapter : IDisposable
	{
		#region member variables

		/// <summary>
		/// Raw pointer to the native adapter; null means no native object is available, and
		/// CheckStatus rejects that state.
		/// </summary>
		protected unsafe global::GenApi.CEventAdapter* eventAdapterHandle;

		private bool managed;

		private INodeMap attachedNodeMap;

		#endregion

		#region constructors

		/// <summary>
		/// Creates an new event adapter object from a native CEventAdapter class handle.
		/// </summary>
		/// <param name="handle">Native CEventAdapter class handle.</param>

        protected unsafe EventAdapter(IntPtr handle)
		{
			// The handle is taken as given and never checked here; a zero handle leaves the
			// pointer null until CheckStatus throws.
			eventAdapterHandle = (global::GenApi.CEventAdapter*)handle.ToPointer();
			// Starts as not owned, so the release paths do not delete a native object this wrapper
			// did not create.
			managed = false;
			attachedNodeMap = null;
		}

		#endregion

		#region properties

		/// <summary>
		/// Return native C++ event adapter class handle.
		/// </summary>

        public unsafe IntPtr Handle
		{
			get{return new IntPtr(eventAdapterHandle);}
		}

		#endregion

		#region methods

		/// <summary>
		/// Delivers a message to the adapter.
		/// </summary>
		/// <param name="message">Message buffer.</param>
		/// <param name="length">Message length.</param>

		public abstract void DeliverMessage(IntPtr message, int length);

		/// <summary>
		/// Check that adapter held C++ handle is not null and node map is attached.
		/// </summary>

        protected unsafe void CheckStatus()
		{
			// A null handle check must come first, since the node map check below is meaningless
			// without a native adapter.
			if (eventAdapterHandle==null)
				throw new RuntimeException("Native event adapter not available");
			// The cast assumes any attached map is a NodeMap; a different INodeMap implementation
			// would throw InvalidCastException here.
			// No attached map is accepted; only an attached map that has already been disposed is
			// rejected.
			if (attachedNodeMap!=null && ((NodeMap)attachedNodeMap).Disposed)
				throw new InvalidOperationException("Attached node has been disposed");
		}

		#region IDisposable members

		/// <summary>
		/// Frees unmanaged resources.
		/// </summary>

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The disposing flag picks the release path: true from Dispose(), false from a
			// finalizer, where other managed objects may already be gone.
			if (disposing)
			{
				ReleaseOnDispose();
			}
			else
			{
				ReleaseOnFinalize();
			}
		}

		/// <summary>
		/// Frees unmanaged resources.
		/// </summary>

		public void Dispose()
		{
			Dispose(true);
			// Suppressing finalization after a full release keeps the native object from being
			// released a second time on the finalizer thread.
			GC.SuppressFinalize(this);
		}

		#endregion

		#endregion
	}
}

#endregion
