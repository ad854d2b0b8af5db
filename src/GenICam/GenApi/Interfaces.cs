#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#endregion

#region NameSpaces

namespace GenICam.GenApi
{
	#region documentation

	/// <summary><para>
	/// Base node interface.</para>
	/// </summary>

	#endregion

	public interface IBase
	{
		#region properties

		/// <summary>
		/// Return access mode.
		/// </summary>
		/// <value>
		///      <para>Access mode of the GenApi base container. </para>
		/// </value>

		#endregion

		AccessMode AccessMode{get;}
	};

	#region documentation

	/// <summary><para>
	/// Boolean node interface.</para>
	/// </summary>

	#endregion

	public interface IBool : IValue
	{
		#region properties

		/// <summary>
		/// Return boolean value.
		/// </summary>
		/// <value>
		///      <para>Boolean value. </para>
		/// </value>

		#endregion

		bool Value
		{
			// U1 marshals the bool as one byte, which matches a native one-byte bool rather than a
			// four-byte BOOL.
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			// The setter marshals as one byte too, so reads and writes use the same layout.
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
	};

	#region documentation

	/// <summary><para>
	/// Category node interface.</para>
	/// <para>
	/// The feature of a category may be itself an category node.
	/// This way it is possible to create an arbitrary tree of features.</para>
	/// </summary>

	#endregion

	public interface ICategory : IValue
	{
		#region properties

		/// <summary>
		/// Return list of features.
		/// </summary>
		/// <value>
		///      <para>Feature nodes. </para>
		/// </value>

		#endregion

		IValue[] Features
		{
			// A feature may itself be a category, so walking this tree needs recursion.
			get;
		}
	};

	#region documentation

	/// <summary><para>
	/// Command node interface.</para>
	/// </summary>

	#endregion

	public interface ICommand : IValue
	{
		#region methods

		/// <summary>
		/// Execute command.
		/// </summary>

		#endregion

		void Execute();
	};

	#region documentation

	/// <summary><para>
	/// Device information interface.</para>
	/// <para>
	/// This interface provides access to the device information. Under ordinary circumstances, all GenApi functionality
	/// should be accessed via the GenApi node map API. This class is intended as an exception providing access to device
	/// information not contained in the XML file.</para>
	/// </summary>

	#endregion

	public interface IDeviceInfo
	{
		#region properties

		/// <summary>
		/// Return model name.
		/// </summary>
		/// <value>
		///      <para>Name of the device model. </para>
		/// </value>

		#endregion

		string ModelName
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return vendor name.
		/// </summary>
		/// <value>
		///      <para>Name of the device vendor. </para>
		/// </value>

		#endregion

		string VendorName
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return tool tip.
		/// </summary>
		/// <value>
		///      <para>Tooltip string. </para>
		/// </value>

		#endregion

		string ToolTip
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return standard name space.
		/// </summary>
		/// <value>
		///      <para>Standard name space as given by the FeatureList comment in the XML file. </para>
		/// </value>

		#endregion

		string StandardNameSpace
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return GenApi version.
		/// </summary>
		/// <value>
		///      <para>Major and minor GenApi version used to create this XML file. </para>
		/// </value>

		#endregion

		Version GenApiVersion
		{
			// Holds only major and minor; the build number comes separately from GenApiBuild.
			get;
		}

		#region properties

		/// <summary>
		/// Return GenApi build.
		/// </summary>
		/// <value>
		///      <para><see cref="Build">Build part of the GenApi version.</see></para>
		/// </value>

		#endregion

		short GenApiBuild
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return Scheme version.
		/// </summary>
		/// <value>
		///      <para>GenICam Scheme (format) version of the XML file. </para>
		/// </value>

		#endregion

		Version SchemaVersion
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return Device version.
		/// </summary>
		/// <value>
		///      <para>Device version. </para>
		/// </value>

		#endregion

		Version DeviceVersion
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return product guid.
		/// </summary>
		/// <value>
		///      <para>Product guid which —together with the version— identifies the device and XML file. </para>
		/// </value>

		#endregion

		string ProductGuid
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return version guid.
		/// </summary>
		/// <value>
		///      <para>Version guid which —together with the version— identifies the device and XML file. </para>
		/// </value>

		#endregion

		string VersionGuid
		{
			get;
		}
	};

	#region documentation

	/// <summary><para>
	/// Enumeration node interface.</para>
	/// </summary>

	#endregion

	public interface IEnum : IValue
	{
		#region properties

		/// <summary>
		/// Returns all enumeration entry nodes.
		/// </summary>
		/// <value>
		///      <para>All enumeration entry nodes. </para>
		/// </value>

		#endregion

		EnumEntryNode[] Entries
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return symbolic array.
		/// </summary>
		/// <value>
		///      <para>Symbolic values of all enumeration entry nodes in an array. </para>
		/// </value>

		#endregion

		string[] Symbolics
		{
			// Presumably lines up with Entries, giving each entry's symbolic name.
			get;
		}

		#region properties

		/// <summary>
		/// Return enumeration entry node value.
		/// </summary>
		/// <value>
		///      <para>Enumeration entry node value. </para>
		/// </value>

		#endregion

		EnumValue Value
		{
			// Sets and gets the current entry through EnumValue rather than a raw integer.
			get;
			set;
		}
	};

	#region documentation

	/// <summary><para>
	/// Enumeration entry node interface.</para>
	/// </summary>

	#endregion

	public interface IEnumEntry : IValue
	{
		#region properties

		/// <summary>
		/// Return write value of enumeration entry node as string value.
		/// </summary>
		/// <value>
		///      <para>Write value of an enumeration entry node value. </para>
		/// </value>

		#endregion

		string Symbolic
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return numerical value of the enumeration entry.
		/// </summary>
		/// <value>
		///      <para>The numerical value of the enumeration entry. </para>
		/// </value>

		#endregion

		long Value
		{
			// The numeric value written to the device, while Symbolic is the string name.
			get;
		}
	};

	#region documentation

	/// <summary><para>
	/// Float node interface. Exposes IFloatEx if not an abstract interface.</para>
	/// </summary>

	#endregion

	public interface IFloat : IValue
	{
		#region properties

		/// <summary>
		/// Return maximum value.
		/// </summary>
		/// <value>
		///      <para>Maximum float node value. </para>
		/// </value>

		#endregion

		double Max
		{
			// Values written through Value should lie between Min and Max.
			get;
		}

		#region properties

		/// <summary>
		/// Return minimum value.
		/// </summary>
		/// <value>
		///      <para>Minimum float node value. </para>
		/// </value>

		#endregion

		double Min
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return representation.
		/// </summary>
		/// <value>
		///      <para>Float node representation. </para>
		/// </value>

		#endregion

		Representation Representation
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return value.
		/// </summary>
		/// <value>
		///      <para>Float node value. </para>
		/// </value>

		#endregion

		double Value
		{
			get;
			set;
		}

		#region properties

		/// <summary>
		/// Return node unit.
		/// </summary>
		/// <value>
		///      <para>Float node unit. </para>
		/// </value>

		#endregion

		string Unit
		{
			get;
		}
	};

	#region documentation

	/// <summary><para>
	/// Integer node interface.</para>
	/// </summary>

	#endregion

	public interface IInteger : IValue
	{
		#region properties

		/// <summary>
		/// Return increment.
		/// </summary>
		/// <value>
		///      <para>Integer node increment. </para>
		/// </value>

		#endregion

		long Increment
		{
			// Values valid for this node are Min plus a whole multiple of Increment, up to Max.
			get;
		}

		#region properties

		/// <summary>
		/// Return maximum value.
		/// </summary>
		/// <value>
		///      <para>Maximum integer node value. </para>
		/// </value>

		#endregion

		long Max
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return minimum value.
		/// </summary>
		/// <value>
		///      <para>Minimum integer node value. </para>
		/// </value>

		#endregion

		long Min
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return representation.
		/// </summary>
		/// <value>
		///      <para>Integer node representation. </para>
		/// </value>

		#endregion

		Representation Representation
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return value.
		/// </summary>
		/// <value>
		///      <para>Integer node value. </para>
		/// </value>

		#endregion

		long Value
		{
			get;
			set;
		}
	};

	#region documentation

	/// <summary><para>
	/// Node interface.</para>
	/// </summary>

	#endregion

	public interface INode : ISelector
	{
		#region properties

		/// <summary>
		/// Return display name.
		/// </summary>
		/// <value>
		///      <para>Display name string. </para>
		/// </value>

		#endregion

		string DisplayName
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return name.
		/// </summary>
		/// <value>
		///      <para>Node name. </para>
		/// </value>

		#endregion

		string Name
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return name space.
		/// </summary>
		/// <value>
		///      <para>Node name space. </para>
		/// </value>

		#endregion

		NameSpace NameSpace
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return tool tip.
		/// </summary>
		/// <value>
		///      <para>Tooltip string. </para>
		/// </value>
		#endregion

		string ToolTip
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return description.
		/// </summary>
		/// <value>
		///      <para>Node description. </para>
		/// </value>

		#endregion

		string Description
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return qualified name.
		/// </summary>
		/// <value>
		///      <para>Qualified node name. </para>
		/// </value>

		#endregion

		string QualifiedName
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return visibility.
		/// </summary>
		/// <value>
		///      <para>Node visibility. </para>
		/// </value>

		#endregion

		Visibility Visibility
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return is streamable.
		/// </summary>
		/// <value>
		///      <para>Node is streamable? </para>
		/// </value>

		#endregion

		bool IsStreamable
		{
			// One-byte bool marshalling, as on the other bool members of these interfaces.
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		#region properties

		/// <summary>
		/// Return is cachable.
		/// </summary>
		/// <value>
		///      <para>Node is cachable? </para>
		/// </value>

		#endregion

		bool IsCachable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		#region properties

		/// <summary>
		/// Return caching mode.
		/// </summary>
		/// <value>
		///      <para>Caching mode. </para>
		/// </value>

		#endregion

		CachingMode CachingMode
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return polling time.
		/// </summary>
		/// <value>
		///      <para>Polling time. </para>
		/// </value>

		#endregion

		long PollingTime
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return event ID.
		/// </summary>
		/// <value>
		///      <para>Event ID. </para>
		/// </value>

		#endregion

		string EventID
		{
			// Links the node to a camera event; how the native side treats an empty value is not
			// shown here.
			get;
		}

		#region methods

		/// <summary>
		/// Invalidate the node without notifying the node's children.
		/// </summary>
		#endregion

		void Invalidate();

		#region methods

		/// <summary>
		/// Impose lower access mode.
		/// </summary>
		#endregion

		void ImposeAccessMode(AccessMode accessMode);

		#region methods

		/// <summary>
		/// Impose higher visibility.
		/// </summary>
		#endregion

		void ImposeVisibility(Visibility visibility);

		#region properties

		/// <summary>
		/// Return child node collection.
		/// </summary>
		/// <value>
		///      <para>Collection of node children. </para>
		/// </value>

		#endregion

		INode[] Children
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return alias
		/// </summary>
		/// <value>
		///      <para>IValue.Alias </para>
		/// </value>

		#endregion

		INode Alias
		{
			get;
		}

		#region properties

		/// <summary>
		/// Return node map.
		/// </summary>
		/// <value>
		///      <para>Node map which the node is attached to. </para>
		/// </value>

		#endregion

		[Browsable(false)]
		NodeMap NodeMap
		{
			// Hidden from property grids so the display does not walk back up into the whole map.
			get;
		}

		#region properties

		/// <summary>
		/// Set verify write.
		/// </summary>
		/// <value>
		///      <para>Set verify write. </para>
		/// </value>

		#endregion

		bool VerifyWrite
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		#region properties

		/// <summary>
		/// Set verify read.
		/// </summary>
		/// <value>
		///      <para>Set verify read. </para>
		/// </value>

		#endregion

		bool VerifyRead
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		#region properties

		/// <summary>
		/// Return properties.
		/// </summary>
		/// <value>
		///      <para>Property dictionary. </para>
		/// </value>

		#endregion

		[Browsable(false)]
		Dictionary<String, Property> Properties
		{
			// Hidden from property grids; each Property already splits its tab-separated values
			// and attributes.
			get;
		}

		#region events

		/// <summary>
		/// Trigger event updated.
		/// </summary>
		/// <value>
		///      <para>Event updated. </para>
		/// </value>

		#endregion

		event NodeEventHandler Updated;

		#region properties

		/// <summary>
		/// Return node availability.
		/// </summary>
		/// <value>
		///      <para>Node is available? </para>
		/// </value>

		#endregion

		[Browsable(false)]
		bool IsAvailable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		#region properties

		/// <summary>
		/// Return node is implemented.
		/// </summary>
		/// <value>
		///      <para>Node is implemented? </para>
		/// </value>

		#endregion

		[Browsable(false)]
		bool IsImplemented
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		#region properties

		/// <summary>
		/// Return node is readable.
		/// </summary>
		/// <value>
		///      <para>Node is readable? </para>
		/// </value>

		#endregion

		[Browsable(false)]
		bool IsReadable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		#region properties

		/// <summary>
		/// Return node is register.
		/// </summary>
		/// <value>
		///      <para>Node is register? </para>
		/// </value>

		#endregion

		[Browsable(false)]
		bool IsRegister
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		#region properties

		/// <summary>
		/// Return node is writable.
		/// </summary>
		/// <value>
		///      <para>Node is writable? </para>
		/// </value>

		#endregion

		[Browsable(false)]
		bool IsWritable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		#region methods

		/// <summary>
		/// Return is visible.
		/// </summary>
		/// <param name="reference">
		///      <para>Reference visibility. </para>
		/// </param>

		#endregion

		[return: MarshalAs(UnmanagedType.U1)]
		bool IsVisible(Visibility reference);
	};

	#region documentation

	/// <summary><para>
	/// Node map interface. Adds a typed getter method <see cref="GetNode">GetNode&lt;NodeType&gt;( string name )</see> to the standard IDictionary&lt;IString, INode&gt; interface.</para>
	/// </summary>

	#endregion

	[DefaultMember("Item")]
	public interface INodeMap : IDictionary<string, INode>
	{
		#region methods

		/// <summary>
		/// Connect port and name_space to NodeMap.
		/// </summary>
		/// <p>Port to connect to.
		/// is there a problem with initial names on standard namespace? ... the names are compared without namespace. Which is not correct.
		/// Design has been decided to permit nodes with the same name on standard and custom namespace.
		/// Namespace is considered as prime. Initial names are never used as keys in NodeMaps; only for backward compatability.
		/// </p>
		#endregion

		void Connect(Port port, string name);

		#region methods

		/// <summary>
		/// Connect port to NodeMap.
		/// </summary>
		/// <p>Port to connect to.
		/// </p>
		#endregion

		void Connect(Port port);

		#region methods

		/// <summary>
		/// Typed getter allowing accessing iterators either dynamically (unknown iterator type; NodeType = INode) or statical (NodeType = concrete node class type).
		/// </summary>
		#endregion

		NodeType GetNode<NodeType>(string name)
			where NodeType : INode
		;
		#region methods
		/// <summary>
		/// Invalidate all nodes.
		/// </summary>
		#endregion

		void InvalidateNodes();

		#region methods

		/// <summary>
		/// Poll all nodes.
		/// </summary>
		/// <param name="elapsedTime">
		///      <para>Time elapsed since last poll. </para>
		/// </param>

		#endregion

		void Poll(long elapsedTime);
	};

	#region documentation

	/// <summary><para>
	/// Port interface. Wraps port handle. Allow access for reading and writing port.</para>
	/// </summary>

	#endregion

	public interface IPort : IBase
	{
		#region methods

		/// <summary>
		/// Reading from the port.
		/// </summary>
		/// <overloads>
		/// All the overloads.
		/// </overloads>
		/// <param name="buffer">
		///      <para>Buffer to store the data. </para>
		/// </param>

		#endregion

		void Read(long address, byte[] buffer);

		#region methods

		/// <summary>
		/// Reading from the port.
		/// </summary>
		/// <overloads>
		/// All the overloads.
		/// </overloads>
		/// <param name="address">
		///      <para>Port address to be read. </para>
		/// </param>
		/// <param name="buffer">
		///      <para>Buffer to store the data. </para>
		/// </param>

		#endregion

		void Read(IntPtr buffer, long address, long length);

		#region methods

		/// <summary>
		/// Writing to the port.
		/// </summary>
		/// <overloads>
		/// All the overloads.
		/// </overloads>
		/// <param name="address">
		///      <para>Port address to be read. </para>
		/// </param>
		/// <param name="buffer">
		///      <para>Bytes to be written to register. </para>
		/// </param>

		#endregion

		void Write(long address, byte[] buffer);

		#region methods

		/// <summary>
		/// Writing to the port.
		/// </summary>
		/// <overloads>
		/// All the overloads.
		/// </overloads>
		/// <param name="address">
		///      <para>Port address to be read. </para>
		/// </param>
		/// <param name="buffer">
		///      <para>Bytes to be written to register. </para>
		/// </param>

		#endregion

		void Write(IntPtr buffer, long address, long length);
	};

	#region documentation

	/// <summary><para>
	/// Register node interface.</para>
	/// </summary>

	#endregion

	public interface IRegister : IValue
	{
		#region methods

		/// <summary>
		/// Read all bytes from register.
		/// </summary>
		/// <overloads>
		/// All overloaded methods.
		/// </overloads>
		/// <param name="buffer">
		///      <para>Bytes read from register. </para>
		/// </param>

		#endregion

		void Read(out byte[] buffer);

		#region methods

		/// <summary>
		/// Read bytes from register.
		/// </summary>
		/// <overloads>
		/// All overloaded methods.
		/// </overloads>
		/// <param name="buffer">
		///      <para>Bytes read from register. </para>
		/// </param>

		#endregion

		void Read(IntPtr buffer, long length);

		#region methods
		/// <summary>
		/// Write all bytes to register.
		/// </summary>
		/// <overloads>
		/// All overloaded methods.
		/// </overloads>
		/// <param name="buffer">
		///      <para>Bytes to be written to register. </para>
		/// </param>
		#endregion

		void Write(byte[] buffer);

		#region methods

		/// <summary>
		/// Write bytes to register.
		/// </summary>
		/// <overloads>
		/// All overloaded methods.
		/// </overloads>
		/// <param name="buffer">
		///      <para>Bytes to be written to register. </para>
		/// </param>

		#endregion

		void Write(IntPtr buffer, long length);

		#region properties

		/// <summary>
		/// Return address..
		/// </summary>
		/// <value>
		///      <para>Address of register. </para>
		/// </value>

		#endregion

		long Address
		{
			// Register address in the port's address space.
			get;
		}

		#region properties

		/// <summary>
		/// Return length.
		/// </summary>
		/// <value>
		///      <para>Length of register. </para>
		/// </value>

		#endregion

		long Length
		{
			get;
		}
	};

	#region documentation

	/// <summary><para>
	/// Interface for selecting and selected features.</para>
	/// </summary>

	#endregion

	public interface ISelector : IBase
	{
		#region properties

		/// <summary>
		/// Return is selector.
		/// </summary>
		/// <value>
		///      <para>Selector node? </para>
		/// </value>

		#endregion

		bool IsSelector
		{
			// When true, SelectedFeatures lists the features this node controls.
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		#region properties

		/// <summary>
		/// Return selected features.
		/// </summary>
		/// <value>
		///      <para>Selected features of a selector node. </para>
		/// </value>

		#endregion

		IValue[] SelectedFeatures
		{
			// Features whose values depend on this selector's current value.
			get;
		}

		#region properties

		/// <summary>
		/// Return selecting features.
		/// </summary>
		/// <value>
		///      <para>Selecting features of a selectet node. </para>
		/// </value>

		#endregion

		IValue[] SelectingFeatures
		{
			get;
		}
	};

	#region documentation

	/// <summary><para>
	/// String node interface.</para>
	/// </summary>

	#endregion

	public interface IString : IValue
	{
		#region properties

		/// <summary>
		/// Return string.
		/// </summary>
		/// <value>
		///      <para>String value. </para>
		/// </value>

		#endregion

		string Value
		{
			get;
			set;
		}
	};

	#region documentation

	/// <summary><para>
	/// Base value node interface.</para>
	/// </summary>

	#endregion

	public interface IValue : INode
	{
		#region methods

		/// <summary>
		/// Convert from string representation.
		/// </summary>
		/// <overloads>
		/// All overloads of FromString.
		/// </overloads>
		/// <param name="value">
		///      <para>Value. </para>
		/// </param>

		#endregion

		void FromString(string value);
	};

	#region documentation

	/// <summary><para>
	/// Handler for node events.</para>
	/// </summary>

	#endregion

	public delegate void NodeEventHandler(INode node);
}

#endregion
