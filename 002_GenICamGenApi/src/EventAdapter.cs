using System;
using System.Runtime.InteropServices;
using GenICam.Base;		// Namespace for exceptions
using GenApi;			// Namespace for NativeAdapter

namespace GenICam.GenApi
{
	/// <summary>
	/// Class to implement a event adapter, which is used to attach nodes
	/// and get events when node values change.
	/// </summary>
	
	public abstract partial class EventAdapter : IDisposable
	{
		/// <summary>
		/// Pointer to associated native event adapter object.
		/// </summary>

        protected unsafe CEventAdapter* eventAdapterHandle;
		
		/// <summary>
		/// Flag to indicate that the native event adapter object was created
		/// by this object and that the event adapter object must be destroyed 
		/// when this object is disposed
		/// </summary>

		bool managed = false;

		/// <summary>
		/// Node map to which this event adapter object is attached (if any)
		/// </summary>

		INodeMap attachedNodeMap = null;
		
		/// <summary>
		/// Dispose method that can be called by users of GenICam.
		/// </summary>
		
		public void Dispose()
		{
			// Both dispose paths end in Disposing(), so the native side is released the same way
			// whichever path is taken.
			Dispose(true);
			// Tells the garbage collector not to run the finalizer for this object after an
			// explicit dispose.
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Handles events coming from the native event adapter via the given interface and stores
		/// messages to pass them on.
		/// </summary>
		///
		/// <param name="message">Address of the data sent with the event</param>
		///
		/// <param name="length">Length of the message in bytes</param>

		public abstract void DeliverMessage (IntPtr message, int length);

		/// <summary>
		/// Releases the native resources when disposed by user code.
		/// </summary>

		private void Release()
		{
			Disposing();
		}

        /// <summary>
		/// Gets the pointer to the native event adapter object 
		/// </summary>

		public unsafe IntPtr Handle { get { unsafe { return (IntPtr)eventAdapterHandle; } } }

		/// <summary>
		/// Checks whether the native event adapter handle is still valid and
		/// if any attached node has been disposed are raises an exception.
		/// </summary>

		protected unsafe void CheckStatus()
		{
			// A null pointer must never reach the native side, so every use is stopped here.
			if( eventAdapterHandle == null )
			{
				throw new RuntimeException("Native event adapter not available");
			}

			// Check for a node which has been disposed
			
			if ((attachedNodeMap != null)  && ((NodeMap)attachedNodeMap).Disposed)
			{
				// With no map attached this check passes. The cast above requires the attached map
				// to be a NodeMap.
				throw new InvalidOperationException("Attached node has been disposed");
			}
		}

		/// <summary>
		/// Dispose method which can be overloaded in derived classes
		/// </summary>
		///
		///<param name="disposing">Value to indicate whether method has been invoked
		///by user code, in which case it is true, or by the garbage collector, 
		///in which case it is false. 
		/// </param>

		protected virtual void Dispose([MarshalAs (UnmanagedType.U1)] bool disposing)
		{
			//  Is this a user generated dispose call

			if (disposing)
			{
				Release(); 
				// Returning here keeps Disposing() from running a second time below.
				return;
			}
			
			// Otherwise this is a call from the garbage collector

			Disposing();
		}
	}
}
