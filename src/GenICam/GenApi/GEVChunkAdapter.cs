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
	/// Concrete chunk adapter class implementing the <see cref="IChunkAdapter">IChunkAdapter</see> interface
	/// for a genie gigabit Ethernet standard chunk mode adapter. </para>
	/// </summary>

	#endregion

	public partial class GEVChunkAdapter : ChunkAdapter
	{
		#region constructors

		/// <summary>
		/// Creates a new GEVChunkAdapter object from a native CChunkAdapter class handle.
		/// </summary>
		/// <param name="handle">Native CChunkAdapter class handle.</param>

		public GEVChunkAdapter(IntPtr handle) : base(handle)
		{
		}

		#endregion

		#region IDisposable members

		/// <summary>
		/// Frees unmanaged resources.
		/// </summary>

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Releases this adapter's own native part first, then the base ChunkAdapter in
			// finally, so a failure here never skips the base release.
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
