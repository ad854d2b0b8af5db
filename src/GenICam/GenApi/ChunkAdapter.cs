#region Using Directives

using System;
using System.Runtime.InteropServices;

#endregion

#region NameSpaces

namespace GenICam.GenApi
{
	#region documentation

	/// <summary><para>
	/// Base class of the chunk adapters, wrapping a native chunk adapter handle.</para>
	/// </summary>

	#endregion

	public abstract class ChunkAdapter : IDisposable
	{
		#region member variables

		/// <summary>
		/// Raw pointer to the native adapter; null once the adapter has been released.
		/// </summary>
		private unsafe global::GenApi.CChunkAdapter* chunkAdapterHandle;

		#endregion

		#region constructors

		/// <summary>
		/// Creates a new chunk adapter object from a native CChunkAdapter class handle.
		/// </summary>
		/// <param name="handle">Native CChunkAdapter class handle.</param>

		protected unsafe ChunkAdapter(IntPtr handle)
		{
			chunkAdapterHandle = (global::GenApi.CChunkAdapter*)handle.ToPointer();
		}

		#endregion

		#region properties

		/// <summary>
		/// Return native C++ chunk adapter class handle.
		/// </summary>

		public unsafe IntPtr Handle
		{
			get{return new IntPtr(chunkAdapterHandle);}
		}

		#endregion

		#region methods

		/// <summary>
		/// Lets the native adapter go when disposed by user code.
		/// </summary>

		protected unsafe void ReleaseOnDispose()
		{
			chunkAdapterHandle = null;
		}

		/// <summary>
		/// Same as ReleaseOnDispose, for the finalizer path.
		/// </summary>

		protected void ReleaseOnFinalize()
		{
			ReleaseOnDispose();
		}

		#region IDisposable members

		/// <summary>
		/// Frees unmanaged resources.
		/// </summary>

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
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
			GC.SuppressFinalize(this);
		}

		#endregion

		#endregion
	}
}

#endregion
