/*
 * Drives TLI against the one transport layer: enumeration and info queries, register access
 * through the device port, frame acquisition into announced buffers, and device events. OpenDevice
 * and OpenStream hold the shared setup. OpenDevice stores the layer and interface handles in
 * fields so a test can close them. Every pin taken for a buffer goes into pins and is freed in
 * Dispose, which xUnit calls after each test.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using TLIM;
using Xunit;

// One class: its tests run one after another against the one transport layer of libtli.so.
public class TLITests : IDisposable
{
	/// <summary>
	/// Set by OpenDevice; a test that calls it twice overwrites them.
	/// </summary>
	IntPtr tl, itf;
	readonly List<GCHandle> pins = new List<GCHandle>();

	static void Ok(int status)
	{
		Assert.Equal(GC_STATUS.GC_ERR_SUCCESS, status);
	}

	// Opens the layer, then the first interface and the first device by the names they give.
	IntPtr OpenDevice(int access)
	{
		IntPtr dev;
		var name = new StringBuilder(64);
		// The call writes back the name's length including its NUL, so size is reset to 64 before
		// the second query.
		uint size = 64;
		Ok(TLI.TLOpen(out tl));
		Ok(TLI.TLGetInterfaceName(tl, 0, name, ref size));
		Ok(TLI.TLOpenInterface(tl, name.ToString(), out itf));
		size = 64;
		// Clear lets the builder be reused, so the device name does not follow the interface name.
		Ok(TLI.TLGetDeviceName(itf, 0, name.Clear(), ref size));
		Ok(TLI.TLOpenDevice(itf, name.ToString(), access, out dev));
		return dev;
	}

	// Creates the data stream and announces and queues buffers of the payload size, pinned.
	IntPtr OpenStream(IntPtr dev, byte[][] frames, IntPtr[] ids)
	{
		IntPtr ds;
		int type;
		byte[] info = new byte[8];
		uint size = 8;
		Ok(TLI.DevCreateDataStream(dev, 0, out ds));
		// The payload size comes back as an eight-byte integer and sizes each buffer.
		Ok(TLI.DSGetStreamInfo(ds, STREAM_INFO_CMD_LIST.STREAM_INFO_CMD_PAYLOAD_SIZE, out type, info, ref size));
		for (int i = 0; i < frames.Length; i++)
		{
			frames[i] = new byte[BitConverter.ToUInt64(info, 0)];
			// Pinned for the whole test because the layer writes into the buffer by address during
			// acquisition.
			pins.Add(GCHandle.Alloc(frames[i], GCHandleType.Pinned));
			// DSRevokeBuffer hands back the private pointer 100 + i, so a test can tell which
			// buffer it got; buffer 1 gives 101.
			Ok(TLI.DSAnnounceBuffer(ds, frames[i], (uint)frames[i].Length, (IntPtr)(100 + i), out ids[i]));
			Ok(TLI.DSQueueBuffer(ds, ids[i]));
		}
		return ds;
	}

	/// <summary>
	/// Gives the call an eight-byte buffer and its size by value, and decodes the answer as a ulong
	/// in machine byte order.
	/// </summary>
	static ulong Info(Func<byte[], uint, int> call)
	{
		byte[] info = new byte[8];
		Ok(call(info, (uint)info.Length));
		return BitConverter.ToUInt64(info, 0);
	}

	public void Dispose()
	{
		pins.ForEach(pin => pin.Free());
	}

	[Fact]
	public void EnumeratesOpensAndAnswers()
	{
		int type;
		byte changed;
		uint count, size = 64;
		byte[] info = new byte[64];
		IntPtr dev = OpenDevice(DEVICE_ACCESS_FLAGS.DEVICE_ACCESS_CONTROL);

		Ok(TLI.TLUpdateInterfaceList(tl, out changed));
		// The first update reports a change, and the second, with nothing new, reports none.
		Assert.Equal(1, changed);
		Ok(TLI.TLUpdateInterfaceList(tl, out changed));
		Assert.Equal(0, changed);
		Ok(TLI.TLGetNumInterfaces(tl, out count));
		Assert.Equal(1u, count);
		Ok(TLI.TLGetNumDevices(itf, out count));
		Assert.Equal(1u, count);
		Ok(TLI.GCInfo("TLI", 0, out type, info, ref size));
		// Returned sizes count the trailing NUL, so the decoded string ends with \0.
		Assert.Equal("TLI\0", Encoding.ASCII.GetString(info, 0, (int)size));
		size = 64;
		Ok(TLI.TLGetInterfaceInfo(itf, (uint)INTERFACE_INFO_CMD_LIST.INTERFACE_INFO_ID, out type, info, ref size));
		Assert.Equal("Interface0\0", Encoding.ASCII.GetString(info, 0, (int)size));
		size = 64;
		Ok(TLI.DevGetInfo(dev, (uint)DEVICE_INFO_CMD_LIST.DEVICE_INFO_MODEL, out type, info, ref size));
		Assert.Equal(INFO_DATATYPE.INFO_DATATYPE_STRING, (uint)type);

		byte[] query = Encoding.ASCII.GetBytes("AccessMode");
		size = 64;
		// The feature name is sent as ASCII with no terminator and its length passed separately;
		// an unknown name gives GC_ERR_INVALID_ID.
		Ok(TLI.DevQueryCustomFeature(dev, query, (uint)query.Length, info, ref size));
		Assert.Equal("3\0", Encoding.ASCII.GetString(info, 0, (int)size));
		query = Encoding.ASCII.GetBytes("Unknown");
		Assert.Equal(GC_STATUS.GC_ERR_INVALID_ID, TLI.DevQueryCustomFeature(dev, query, (uint)query.Length, info, ref size));

		// A capacity of three is too small for "Camera0", so the call fails and writes back the
		// size it needs: seven characters plus the NUL, 8.
		size = 3;
		Assert.Equal(GC_STATUS.GC_ERR_INVALID_BUFFER_SIZE, TLI.TLGetDeviceName(itf, 0, new StringBuilder(3), ref size));
		Assert.Equal((uint)"Camera0".Length + 1, size);
		Assert.Equal(GC_STATUS.GC_ERR_INVALID_ID, TLI.DevGetInfo(dev, 99, out type, info, ref size));

		Ok(TLI.DevClose(dev));
		Ok(TLI.TLCloseInterface(itf));
		Ok(TLI.TLClose(tl));
		// A second close of the same layer handle is rejected.
		Assert.Equal(GC_STATUS.GC_ERR_INVALID_HANDLE, TLI.TLClose(tl));
	}

	[Fact]
	public void RegistersReadBackAndGuardTheirRange()
	{
		IntPtr port;
		int code;
		byte[] data = { 1, 2, 3, 4 }, back = new byte[4];
		uint size = 4;
		Ok(TLI.DevGetPort(OpenDevice(DEVICE_ACCESS_FLAGS.DEVICE_ACCESS_CONTROL), out port));

		Ok(TLI.GCWriteData(port, 0x100, data, ref size));
		Ok(TLI.GCReadData(port, 0x100, back, ref size));
		Assert.Equal(data, back);

		var url = new StringBuilder(64);
		size = 64;
		Ok(TLI.GCGetURL(port, url, ref size));
		string[] parts = url.ToString().Split(';');
		// The URL splits on semicolons into a location, a hexadecimal address and a hexadecimal
		// size; the description read from there starts with an XML declaration.
		byte[] description = new byte[Convert.ToUInt32(parts[2], 16)];
		size = (uint)description.Length;
		Ok(TLI.GCReadData(port, Convert.ToUInt64(parts[1], 16), description, ref size));
		Assert.StartsWith("Local:", parts[0]);
		Assert.StartsWith("<?xml", Encoding.ASCII.GetString(description));

		size = 4;
		// A four-byte read at 0xFFE is refused with GC_ERR_INVALID_ADDRESS, and GCGetLastError
		// then reports the same code.
		Assert.Equal(GC_STATUS.GC_ERR_INVALID_ADDRESS, TLI.GCReadData(port, 0xFFE, back, ref size));
		var text = new StringBuilder(64);
		size = 64;
		Ok(TLI.GCGetLastError(out code, text, ref size));
		Assert.Equal(GC_STATUS.GC_ERR_INVALID_ADDRESS, code);

		// Reopening with read-only access gives a port whose writes are refused with
		// GC_ERR_ACCESS_DENIED.
		Ok(TLI.DevGetPort(OpenDevice(DEVICE_ACCESS_FLAGS.DEVICE_ACCESS_READONLY), out port));
		size = 4;
		Assert.Equal(GC_STATUS.GC_ERR_ACCESS_DENIED, TLI.GCWriteData(port, 0x100, data, ref size));
	}

	[Fact]
	public void AcquiresFramesIntoQueuedBuffers()
	{
		int type;
		IntPtr ev, data, value;
		uint size;
		var frames = new byte[2][];
		var ids = new IntPtr[2];
		IntPtr ds = OpenStream(OpenDevice(DEVICE_ACCESS_FLAGS.DEVICE_ACCESS_CONTROL), frames, ids);
		Ok(TLI.GCRegisterEvent(ds, EVENT_TYPE.EVENT_NEW_BUFFER, IntPtr.Zero, out ev));
		Ok(TLI.DSStartAcquisition(ds, (int)ACQ_START_FLAGS.ACQ_START_FLAGS_NONE, 2));

		// New-buffer events arrive in queue order, so the data of event i starts with ids[i]; the
		// event-data call succeeds even with size 0.
		for (int i = 0; i < 2; i++)
		{
			size = 0;
			Ok(TLI.GCGetEventData(ev, out data, ref size));
			Assert.Equal(ids[i], Marshal.ReadIntPtr(data));
			size = 8;
			Ok(TLI.DSGetBufferInfo(ds, ids[i], BUFFER_INFO_CMD_LIST.BUFFER_INFO_PIXELTYPE, out type, out value, ref size));
			Assert.Equal(GEV_PIXEL_TYPE.GVSP_PIX_MONO8, (uint)value);
			size = 8;
			Ok(TLI.DSGetBufferInfo(ds, ids[i], BUFFER_INFO_CMD_LIST.BUFFER_INFO_WIDTH, out type, out value, ref size));
			long width = (long)value;
			Ok(TLI.DSGetBufferInfo(ds, ids[i], BUFFER_INFO_CMD_LIST.BUFFER_INFO_HEIGHT, out type, out value, ref size));
			// Mono8 uses one byte per pixel, so width times height equals the buffer length.
			Assert.Equal(frames[i].Length, width * (long)value);
			Ok(TLI.DSGetBufferInfo(ds, ids[i], BUFFER_INFO_CMD_LIST.BUFFER_INFO_NUMBER, out type, out value, ref size));
			// Pixel p holds the low byte of p plus the frame number; for frame 2, pixel 0 holds 2
			// and pixel 254 wraps to 0.
			for (int p = 0; p < frames[i].Length; p++)
				Assert.Equal((byte)(p + (long)value), frames[i][p]);
		}
		Assert.Equal(2ul, Info((info, room) => { int t; return TLI.DSGetStreamInfo(ds, STREAM_INFO_CMD_LIST.STREAM_INFO_CMD_NUMBER_OF_FRAMES_DELIVERED, out t, info, ref room); }));

		uint id;
		IntPtr buffer, priv;
		Ok(TLI.DSStopAcquisition(ds, (int)ACQ_STOP_FLAGS.ACQ_STOP_FLAGS_NONE));
		// After stopping, index 1 names the second announced buffer; revoking it returns private
		// pointer 101, and queueing its id again fails with GC_ERR_INVALID_ID.
		Ok(TLI.DSGetBufferID(ds, 1, out id));
		Ok(TLI.DSRevokeBuffer(ds, id, out buffer, out priv));
		Assert.Equal(ids[1], (IntPtr)id);
		Assert.Equal((IntPtr)101, priv);
		Assert.Equal(GC_STATUS.GC_ERR_INVALID_ID, TLI.DSQueueBuffer(ds, ids[1]));
		Ok(TLI.GCUnregisterEvent(ds, EVENT_TYPE.EVENT_NEW_BUFFER));
		Ok(TLI.DSClose(ds));
	}

	[Fact]
	public unsafe void DeviceEventsCarryTheFrameAndFlush()
	{
		int type;
		IntPtr ev, data, number;
		uint size = 0, room = 8;
		byte[] info = new byte[8];
		var frames = new byte[1][];
		var ids = new IntPtr[1];
		IntPtr dev = OpenDevice(DEVICE_ACCESS_FLAGS.DEVICE_ACCESS_CONTROL);
		IntPtr ds = OpenStream(dev, frames, ids);
		// The GEV event is registered on the device, not the stream, and a single frame is
		// acquired.
		Ok(TLI.GCRegisterEvent(dev, EVENT_TYPE.EVENT_GEV_EVENT_CMD, IntPtr.Zero, out ev));
		Ok(TLI.DSStartAcquisition(ds, (int)ACQ_START_FLAGS.ACQ_START_FLAGS_NONE, 1));

		Ok(TLI.GCGetEventData(ev, out data, ref size));
		Ok(TLI.DSGetBufferInfo(ds, ids[0], BUFFER_INFO_CMD_LIST.BUFFER_INFO_NUMBER, out type, out number, ref room));
		// The event's block id equals the frame number of the buffer the frame filled; room is
		// reused from the buffer-info query.
		Ok(TLI.GCGetEventDataInfo(ev, (byte*)data, size, (uint)EVENT_DATA_INFO_CMD_LIST.EVENT_DATA_BLOCKID, out type, info, ref room));
		Assert.Equal((ulong)number, BitConverter.ToUInt64(info, 0));
		// Passing only eight bytes of event data makes the event-id query fail with
		// GC_ERR_INVALID_PARAMETER.
		Assert.Equal(GC_STATUS.GC_ERR_INVALID_PARAMETER, TLI.GCGetEventDataInfo(ev, (byte*)data, 8, (uint)EVENT_DATA_INFO_CMD_LIST.EVENT_DATA_EVENTID, out type, info, ref room));

		// Requeueing the buffer and acquiring one more frame fires the event a second time; the
		// first event was already taken, so one entry waits in the queue.
		Ok(TLI.DSQueueBuffer(ds, ids[0]));
		Ok(TLI.DSStartAcquisition(ds, (int)ACQ_START_FLAGS.ACQ_START_FLAGS_NONE, 1));
		Assert.Equal(2ul, Info((buffer, n) => { int t; return TLI.GCGetEventInfo(ev, (uint)EVENT_INFO_CMD_LIST.EVENT_NUM_FIRED, out t, buffer, ref n); }));
		Assert.Equal(1ul, Info((buffer, n) => { int t; return TLI.GCGetEventInfo(ev, (uint)EVENT_INFO_CMD_LIST.EVENT_NUM_ENTRYS_IN_QUEUE, out t, buffer, ref n); }));
		// Flushing discards the waiting entry, so the next read reports GC_ERR_NO_DATA.
		Ok(TLI.GCEventFlush(ev));
		Assert.Equal(GC_STATUS.GC_ERR_NO_DATA, TLI.GCGetEventData(ev, out data, ref size));
		Ok(TLI.GCUnregisterEvent(dev, EVENT_TYPE.EVENT_GEV_EVENT_CMD));
	}
}
