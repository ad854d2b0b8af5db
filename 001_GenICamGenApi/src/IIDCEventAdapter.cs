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
	/// Concrete eventing adapter class implementing the <see cref="IEventAdapter">IEventAdapter</see> interface
	/// for a IIDC standard event adapter. </para>
	/// </summary>

	#endregion

	public partial class IIDCEventAdapter : EventAdapter
	{
		#region IDisposable members

		/// <summary>
		/// Frees unmanaged resources.
		/// </summary>

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// This adapter's release runs before the base EventAdapter's, and the finally keeps
			// the base release even if the first step throws.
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
