#region NameSpaces

namespace GenICam.GenApi
{
	/// <summary><para>
	/// Type named by <see cref="IEnum">IEnum</see>; no member of it is used yet.</para>
	/// </summary>

	public class EnumEntryNode
	{
	}
}

#endregion
