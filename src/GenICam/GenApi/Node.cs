#region Using Directives

using System;

#endregion

#region NameSpaces

namespace GenICam.GenApi
{
	#region documentation

	/// <summary><para>
	/// Node wrapper; it only tells whether it has been disposed.</para>
	/// </summary>

	#endregion

	public class Node : IDisposable
	{
		#region properties

		/// <summary>
		/// True once Dispose has been called.
		/// </summary>

		public bool Disposed { get; private set; }

		#endregion

		#region IDisposable members

		/// <summary>
		/// Marks the node as disposed.
		/// </summary>

		public void Dispose()
		{
			Disposed = true;
		}

		#endregion
	}
}

#endregion
