#region Using Directives

using System;
using System.Windows.Forms;

#endregion

#region NameSpaces

namespace GenICam.GenApi
{
	#region documentation

	/// <summary><para>
	/// Display property access to node maps.</para>
	/// <para>
	/// This class provides a key part in the design for a property so valid property access using property grid displays.</para>
	/// </summary>

	#endregion

	public class Property
	{
		#region member variables

		/// <summary><para>
		/// Property values storage.</para>
		/// </summary>

		private string[] valueList;

		/// <summary><para>
		/// Property attributes storage.</para>
		/// </summary>

		private string[] attrList;

		#endregion

		#region constructors

		/// <summary>
		/// Constructor for the property object that initializes the property values and attributes.
		/// </summary>
		/// <param name="values">
		///      <para>Tab separated properties values.</para>
		/// </param>
		/// <param name="attributes">
		///      <para>Tab separated properties attributes.</para>
		/// </param>

		public Property(string values, string attributes)
		{
			// Values and attributes are split on tabs only; a null argument throws
			// NullReferenceException, and an empty string gives a single empty element.
			char[] sep = new char[] {'\t'};
			// The two lists are split independently, so their lengths can differ.
			valueList = values.Split(sep);
			attrList = attributes.Split(sep);
		}

		#endregion

		#region properties

		/// <summary>
		/// Return values list.
		/// </summary>
		/// <value>
		///      <para>Properties values as string list. </para>
		/// </value>

		public string[] Values
		{
			get
			{
				// Clone returns a copy, so callers cannot change the stored list through the
				// returned array.
				if (valueList==null)
				{
					return null;
				}
				return (string[])valueList.Clone();
			}
		}

		/// <summary>
		/// Return attributes list.
		/// </summary>
		/// <value>
		///      <para>Properties attributes as string list. </para>
		/// </value>

		public string[] Attributes
		{
			get
			{
				// A shallow copy, like Values; the strings themselves are immutable.
				if (attrList==null)
				{
					return null;
				}
				return (string[])attrList.Clone();
			}
		}

		#endregion
	}
}

#endregion
