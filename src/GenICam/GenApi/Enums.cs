#region Using Directives

using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

#endregion

#region NameSpaces

namespace GenICam.GenApi
{
	#region documentation

	/// <summary><para>
	/// Access mode of a node.</para>
	/// </summary>

	#endregion

	public enum AccessMode
	{
		/// <summary>
		/// The numeric values are fixed and may be exchanged with the native library, so members
		/// must not be reordered or renumbered.
		/// </summary>
		NI = 0,
		NA = 1,
		WO = 2,
		RO = 3,
		RW = 4
	}

	#region documentation

	/// <summary><para>
	/// Caching mode of a node.</para>
	/// </summary>

	#endregion

	public enum CachingMode
	{
		/// <summary>
		/// Numeric values are fixed; keep them stable for the same reason as AccessMode.
		/// </summary>
		NoCache = 0,
		WriteThrough = 1,
		WriteAround = 2
	}

	#region documentation

	/// <summary><para>
	/// Name space of a node.</para>
	/// </summary>

	#endregion

	public enum NameSpace
	{
		/// <summary>
		/// Only two namespaces exist; nodes with the same name may exist in both.
		/// </summary>
		Custom = 0,
		Standard = 1
	}

	#region documentation

	/// <summary><para>
	/// Representation of a numeric node.</para>
	/// </summary>

	#endregion

	public enum Representation
	{
		/// <summary>
		/// Numeric values are fixed; keep them stable.
		/// </summary>
		Linear = 0,
		Logarithmic = 1,
		Boolean = 2,
		PureNumber = 3,
		HexNumber = 4
	}

	#region documentation

	/// <summary><para>
	/// Visibility of a node.</para>
	/// </summary>

	#endregion

	public enum Visibility
	{
		/// <summary>
		/// The order runs from least to most restricted, so keep it when comparing visibility
		/// levels.
		/// </summary>
		Beginner = 0,
		Expert = 1,
		Guru = 2,
		Invisible = 3
	}
}

#endregion
