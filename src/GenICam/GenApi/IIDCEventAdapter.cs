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
		#region constructors

		/// <summary>
		/// Creates a new IIDCEventAdapter object from a native CEventAdapter class handle.
		/// </summary>
		/// <param name="handle">Native CEventAdapter class handle.</param>

		public IIDCEventAdapter(IntPtr handle) : base(handle)
		{
		}

		#endregion

		#region methods

		/// <summary>
		/// Delivers a message to the native adapter.
		/// </summary>
		/// <param name="message">Message buffer.</param>
		/// <param name="length">Message length.</param>

		public override unsafe void DeliverMessage(IntPtr message, int length)
		{
			CheckStatus();
			NativeMethods.DeliverMessage(eventAdapterHandle, message, length);
		}

		#endregion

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
