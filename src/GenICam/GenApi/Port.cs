#region Using Directives

using System;
using System.Runtime.InteropServices;

#endregion

#region NameSpaces

namespace GenICam.GenApi
{
	#region documentation

	/// <summary><para>
	/// Base class of the ports, wrapping a native port handle.</para>
	/// </summary>

	#endregion

	public abstract class Port : IDisposable
	{
		#region member variables

		/// <summary>
		/// Raw pointer to the native port; null once the port has been disposed.
		/// </summary>
		private unsafe global::GenApi.CPort* portHandle;

		#endregion

		#region constructors

		/// <summary>
		/// Creates a new port object from a native CPort class handle.
		/// </summary>
		/// <param name="handle">Native CPort class handle.</param>

		protected unsafe Port(IntPtr handle)
		{
			portHandle = (global::GenApi.CPort*)handle.ToPointer();
		}

		#endregion

		#region properties

		/// <summary>
		/// Return native C++ port class handle.
		/// </summary>

		public unsafe IntPtr Handle
		{
			get{return new IntPtr(portHandle);}
		}

		#endregion

		#region IDisposable members

		/// <summary>
		/// Frees unmanaged resources: the port lets its native handle go.
		/// </summary>

		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			portHandle = null;
		}

		/// <summary>
		/// Frees unmanaged resources.
		/// </summary>

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}

#endregion
