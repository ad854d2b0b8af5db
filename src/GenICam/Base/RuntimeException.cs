#region Using Directives

using System;

#endregion

#region NameSpaces

namespace GenICam.Base
{
	#region documentation

	/// <summary><para>
	/// Exception thrown when a native GenICam object is not available.</para>
	/// </summary>

	#endregion

	public class RuntimeException : Exception
	{
		#region constructors

		/// <summary>
		/// Creates a new runtime exception with a message.
		/// </summary>
		/// <param name="message">Description of the error.</param>

		public RuntimeException(string message) : base(message)
		{
		}

		#endregion
	}
}

#endregion
