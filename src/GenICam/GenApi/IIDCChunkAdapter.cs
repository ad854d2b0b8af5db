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

	/// <summary><para>
	/// Concrete chunk adapter class implementing the <see cref="IChunkAdapter">IChunkAdapter</see> interface,
	/// emulating a 'fake' chunk mode adapter to enable access to the chunk data via GenApi. </para>
	/// <para>
	/// This object is necessary, because IIDC does have no internal chunk mode concept,
	/// already designing its packets in the correct GenApi Chunk Layout.</para>
	/// </summary>

	#endregion

	public partial class IIDCChunkAdapter : ChunkAdapter
	{
		#region constructors

		/// <summary>
		/// Creates a new IIDCChunkAdapter object from a native CChunkAdapter class handle.
		/// </summary>
		/// <param name="handle">Native CChunkAdapter class handle.</param>

		public IIDCChunkAdapter(IntPtr handle) : base(handle)
		{
		}

		#endregion

		#region IDisposable members

		/// <summary>
		/// Frees unmanaged resources.
		/// </summary>

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Same order as the other adapters: this class's release first, then the base
			// ChunkAdapter in finally so it always runs.
			if (disposing)
			{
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
	}
}

#endregion
