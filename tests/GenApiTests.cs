/*
 * Checks the GenApi wrappers against the native adapter: Property's tab splitting and its copied
 * arrays, event adapters that deliver until disposed and throw when unbound, and chunk adapters
 * and the event port clearing their handle on Dispose.
 */
using System;
using System.Runtime.InteropServices;
using GenICam.Base;
using GenICam.GenApi;
using Xunit;

public class GenApiTests
{
	[DllImport("GenApi")]
	static extern IntPtr CreateEventAdapter();

	[DllImport("GenApi")]
	static extern int GetDelivered(IntPtr adapter, byte[] buffer, ref int length);

	[Fact]
	public void PropertySplitsOnTabsAndHandsOutCopies()
	{
		// A trailing tab yields an empty third value, and a space stays inside its value.
		var property = new Property("1\t2 3\t", "RO\tRW");
		Assert.Equal(new[] { "1", "2 3", "" }, property.Values);
		Assert.Equal(new[] { "RO", "RW" }, property.Attributes);
		// Changing the returned arrays leaves the property as it was, so both getters hand out
		// copies.
		property.Values[0] = "changed";
		property.Attributes[0] = "changed";
		Assert.Equal("1", property.Values[0]);
		Assert.Equal("RO", property.Attributes[0]);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void EventAdapterDeliversUntilDisposed(bool iidc)
	{
		IntPtr native = CreateEventAdapter();
		EventAdapter adapter = iidc ? (EventAdapter)new IIDCEventAdapter(native) : new GEVEventAdapter(native);
		byte[] message = { 0x42, 0x01, 0x00, 0xC0, 0x00, 0x10 };
		GCHandle pin = GCHandle.Alloc(message, GCHandleType.Pinned);
		adapter.DeliverMessage(pin.AddrOfPinnedObject(), message.Length);

		byte[] received = new byte[16];
		int length = received.Length;
		// One delivery gives a count of 1, and length shrinks from 16 to the six bytes sent.
		Assert.Equal(1, GetDelivered(native, received, ref length));
		Assert.Equal(message, new ArraySegment<byte>(received, 0, length));

		adapter.Dispose();
		// After Dispose, and on an adapter built over a zero handle, delivery throws
		// RuntimeException.
		Assert.Throws<RuntimeException>(() => adapter.DeliverMessage(pin.AddrOfPinnedObject(), message.Length));
		EventAdapter unbound = iidc ? (EventAdapter)new IIDCEventAdapter(IntPtr.Zero) : new GEVEventAdapter(IntPtr.Zero);
		Assert.Throws<RuntimeException>(() => unbound.DeliverMessage(pin.AddrOfPinnedObject(), message.Length));
		pin.Free();
	}

	[Fact]
	public void ChunkAdaptersAndEventPortLetTheirHandleGo()
	{
		// The test frees this memory itself, after every wrapper has reported a zero handle.
		IntPtr native = Marshal.AllocHGlobal(16);
		ChunkAdapter[] adapters = { new GEVChunkAdapter(native), new IIDCChunkAdapter(native) };
		foreach (ChunkAdapter adapter in adapters)
		{
			Assert.Equal(native, adapter.Handle);
			adapter.Dispose();
			Assert.Equal(IntPtr.Zero, adapter.Handle);
		}
		EventPort port = EventPort.FromHandle(native);
		Assert.Equal(native, port.Handle);
		port.Dispose();
		Assert.Equal(IntPtr.Zero, port.Handle);
		Marshal.FreeHGlobal(native);
	}
}
