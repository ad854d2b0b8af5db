/*
 * Walks the transport layer from layer to interface to device, then to register port and data
 * stream, and acquires two frames into pinned managed buffers. It then passes the device's event
 * messages to GenApi event adapters, exercises the chunk adapter, event port and Property
 * wrappers, and releases everything in reverse order. Every TLI call goes through Check, which
 * ends the process on the first failure, so each later step can rely on the handles before it. The
 * static info array is scratch space shared by many calls, and size is reset before each call
 * because every call writes it back.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using GenICam.GenApi;
using TLIM;

/// <summary>
/// Runs the library from a caller's side: the camera through TLI, then the GenApi
/// wrappers, with the stand-ins of stubs/ behind both.
/// </summary>
static class Program
{
	// The host's part: the GenApi stand-in makes the native event adapter and tells what it got.
	[DllImport("GenApi")]
	static extern IntPtr CreateEventAdapter();

	/// <summary>
	/// Copies the last message the native adapter received into buffer, sets length to its byte
	/// count and returns the count the program prints as the message number; the tests expect 1
	/// after one delivery.
	/// </summary>
	[DllImport("GenApi")]
	static extern int GetDelivered(IntPtr adapter, byte[] buffer, ref int length);

	/// <summary>
	/// Number decodes the first eight bytes of this array, so the call passed to Number must have
	/// written its answer here.
	/// </summary>
	static readonly byte[] info = new byte[256];

	// Stops the program with GCGetLastError's text when a call fails.
	static void Check(int status, string call)
	{
		if (status == GC_STATUS.GC_ERR_SUCCESS)
			return;
		int code;
		var text = new StringBuilder(256);
		uint size = 256;
		// Only the text of the last error is printed; the code and the size written back are not
		// used.
		TLI.GCGetLastError(out code, text, ref size);
		Console.WriteLine("{0} failed: {1} ({2})", call, status, text);
		Environment.Exit(1);
	}

	// Reads a name or info item through a call with the size contract of TLI.
	static string Text(Func<StringBuilder, uint, int> call, string name)
	{
		// The lambda gets the capacity by value and passes its own copy by ref, so the size the
		// call writes back is dropped; only the status and the builder's text are kept.
		var text = new StringBuilder(256);
		Check(call(text, 256), name);
		return text.ToString();
	}

	static ulong Number(int status, string call)
	{
		Check(status, call);
		// BitConverter decodes in machine byte order.
		return BitConverter.ToUInt64(info, 0);
	}

	static unsafe void Main()
	{
		IntPtr tl, itf, dev, port, ds, newBuffer, gevEvent, data, value;
		byte changed;
		int type;
		uint count, size = 256;

		Check(TLI.TLOpen(out tl), "TLOpen");
		Check(TLI.TLInfo(tl, 1, 0, info, ref size), "TLInfo");	// 1: vendor
		// The size written back counts the trailing NUL, as the tests show with "TLI\0", so one
		// byte less is decoded.
		Console.WriteLine("Transport layer vendor: {0}", Encoding.ASCII.GetString(info, 0, (int)size - 1));
		Check(TLI.TLUpdateInterfaceList(tl, out changed), "TLUpdateInterfaceList");
		Check(TLI.TLGetNumInterfaces(tl, out count), "TLGetNumInterfaces");
		string itfName = Text((sb, n) => TLI.TLGetInterfaceName(tl, 0, sb, ref n), "TLGetInterfaceName");
		Console.WriteLine("Interfaces: {0}, first: {1}", count, itfName);
		Check(TLI.TLOpenInterface(tl, itfName, out itf), "TLOpenInterface");
		// Reset because TLInfo wrote the vendor string's length into size, which would otherwise
		// cap this answer.
		size = 256;
		Check(TLI.TLGetInterfaceInfo(itf, (uint)INTERFACE_INFO_CMD_LIST.INTERFACE_INFO_MAC_STRING, out type, info, ref size), "TLGetInterfaceInfo");
		Console.WriteLine("Interface MAC: {0}", Encoding.ASCII.GetString(info, 0, (int)size - 1));
		Check(TLI.TLUpdateDeviceList(itf, out changed), "TLUpdateDeviceList");
		Check(TLI.TLGetNumDevices(itf, out count), "TLGetNumDevices");
		string devName = Text((sb, n) => TLI.TLGetDeviceName(itf, 0, sb, ref n), "TLGetDeviceName");
		Console.WriteLine("Devices: {0}, first: {1}", count, devName);
		// Control access is needed because the tests show a read-only device refuses the register
		// write below.
		Check(TLI.TLOpenDevice(itf, devName, DEVICE_ACCESS_FLAGS.DEVICE_ACCESS_CONTROL, out dev), "TLOpenDevice");
		size = 256;
		Check(TLI.DevGetInfo(dev, (uint)DEVICE_INFO_CMD_LIST.DEVICE_INFO_MODEL, out type, info, ref size), "DevGetInfo");
		Console.WriteLine("Device model: {0}", Encoding.ASCII.GetString(info, 0, (int)size - 1));

		// Register access
		Check(TLI.DevGetPort(dev, out port), "DevGetPort");
		// The int's bytes in machine order are written to 0x100 and read back into back; size is
		// set once for both calls.
		byte[] register = BitConverter.GetBytes(0x12345678), back = new byte[4];
		size = 4;
		Check(TLI.GCWriteData(port, 0x100, register, ref size), "GCWriteData");
		Check(TLI.GCReadData(port, 0x100, back, ref size), "GCReadData");
		Console.WriteLine("Register 0x100: wrote 0x{0:X8}, read 0x{1:X8}", BitConverter.ToInt32(register, 0), BitConverter.ToInt32(back, 0));
		Console.WriteLine("Description URL: {0}", Text((sb, n) => TLI.GCGetURL(port, sb, ref n), "GCGetURL"));

		// Acquisition of two frames into two announced buffers
		Check(TLI.GCRegisterEvent(dev, EVENT_TYPE.EVENT_GEV_EVENT_CMD, IntPtr.Zero, out gevEvent), "GCRegisterEvent");
		Check(TLI.DevCreateDataStream(dev, 0, out ds), "DevCreateDataStream");
		Check(TLI.GCRegisterEvent(ds, EVENT_TYPE.EVENT_NEW_BUFFER, IntPtr.Zero, out newBuffer), "GCRegisterEvent");
		// The payload size is an eight-byte integer, decoded by Number from info.
		size = 8;
		ulong payload = Number(TLI.DSGetStreamInfo(ds, STREAM_INFO_CMD_LIST.STREAM_INFO_CMD_PAYLOAD_SIZE, out type, info, ref size), "DSGetStreamInfo");
		var frames = new byte[2][];
		var pins = new GCHandle[2];
		for (int i = 0; i < 2; i++)
		{
			IntPtr id;
			// Each buffer holds one payload and is pinned, because the layer fills it by address
			// during acquisition, long after DSAnnounceBuffer returns; the pins are freed only
			// after the buffers are revoked.
			frames[i] = new byte[payload];
			pins[i] = GCHandle.Alloc(frames[i], GCHandleType.Pinned);
			Check(TLI.DSAnnounceBuffer(ds, frames[i], (uint)payload, IntPtr.Zero, out id), "DSAnnounceBuffer");
			Check(TLI.DSQueueBuffer(ds, id), "DSQueueBuffer");
		}
		// Asks for exactly two frames, one per queued buffer.
		Check(TLI.DSStartAcquisition(ds, (int)ACQ_START_FLAGS.ACQ_START_FLAGS_NONE, 2), "DSStartAcquisition");
		// Drains the new-buffer events; each event's data begins with the buffer id, and the loop
		// ends on the first status other than success.
		while (TLI.GCGetEventData(newBuffer, out data, ref size) == GC_STATUS.GC_ERR_SUCCESS)
		{
			IntPtr id = Marshal.ReadIntPtr(data), buffer;
			long[] item = new long[4];
			// Width, height, pixel type and base address land in item at the same indexes, so
			// item[3] is the buffer's address.
			uint[] cmds = { BUFFER_INFO_CMD_LIST.BUFFER_INFO_WIDTH, BUFFER_INFO_CMD_LIST.BUFFER_INFO_HEIGHT, BUFFER_INFO_CMD_LIST.BUFFER_INFO_PIXELTYPE, BUFFER_INFO_CMD_LIST.BUFFER_INFO_BASE };
			for (int c = 0; c < cmds.Length; c++)
			{
				// Each query writes size back, so it is reset to the eight bytes of one value.
				size = 8;
				Check(TLI.DSGetBufferInfo(ds, id, cmds[c], out type, out value, ref size), "DSGetBufferInfo");
				item[c] = (long)value;
			}
			buffer = (IntPtr)item[3];
			byte[] first = new byte[8];
			// In the tests, pixel p of frame n holds (byte)(p + n), so frame 1 prints
			// 01-02-03-04-05-06-07-08.
			Marshal.Copy(buffer, first, 0, first.Length);
			Console.WriteLine("Frame in buffer {0}: {1} x {2}, pixel type 0x{3:X8}{4}, first pixels {5}", id, item[0], item[1], item[2],
				(uint)item[2] == GEV_PIXEL_TYPE.GVSP_PIX_MONO8 ? " (Mono8)" : "", BitConverter.ToString(first));
		}
		size = 8;
		Console.WriteLine("Frames delivered: {0}", Number(TLI.DSGetStreamInfo(ds, STREAM_INFO_CMD_LIST.STREAM_INFO_CMD_NUMBER_OF_FRAMES_DELIVERED, out type, info, ref size), "DSGetStreamInfo"));
		Check(TLI.DSStopAcquisition(ds, (int)ACQ_STOP_FLAGS.ACQ_STOP_FLAGS_NONE), "DSStopAcquisition");

		// The device's GEV events, each handed to a GEVEventAdapter
		IntPtr native = CreateEventAdapter();
		byte[] message = new byte[64];
		using (var gev = new GEVEventAdapter(native))
		{
			// GCGetEventData replaces size with the length of each event's data, and both the
			// block-id query and DeliverMessage use that length.
			while (TLI.GCGetEventData(gevEvent, out data, ref size) == GC_STATUS.GC_ERR_SUCCESS)
			{
				uint room = 8;
				// room and the first eight bytes of info are reset each pass, so a shorter answer
				// cannot mix with bytes left from an earlier one, such as the model string.
				Array.Clear(info, 0, 8);
				Check(TLI.GCGetEventDataInfo(gevEvent, (byte*)data, size, (uint)EVENT_DATA_INFO_CMD_LIST.EVENT_DATA_BLOCKID, out type, info, ref room), "GCGetEventDataInfo");
				gev.DeliverMessage(data, (int)size);
				// GetDelivered gets the full capacity and shrinks length to the bytes it copied.
				int length = message.Length;
				int delivered = GetDelivered(native, message, ref length);
				Console.WriteLine("GEV event of block {0}: adapter received message {1}, {2} bytes: {3}", BitConverter.ToUInt64(info, 0), delivered, length, BitConverter.ToString(message, 0, length));
			}
		}
		using (var iidc = new IIDCEventAdapter(CreateEventAdapter()))
		{
			byte[] iidcMessage = { 0x01, 0x02, 0x03, 0x04 };
			// Pinned so the address handed to DeliverMessage stays fixed during the call; the
			// message is then read back from the native adapter, not from this array.
			GCHandle pin = GCHandle.Alloc(iidcMessage, GCHandleType.Pinned);
			iidc.DeliverMessage(pin.AddrOfPinnedObject(), iidcMessage.Length);
			pin.Free();
			int length = message.Length;
			// iidc.Handle is the native adapter, still bound inside the using block.
			GetDelivered(iidc.Handle, message, ref length);
			Console.WriteLine("IIDC adapter received: {0}", BitConverter.ToString(message, 0, length));
		}

		// Chunk adapter and event port wrappers over a native object of the host
		IntPtr nativeObject = Marshal.AllocHGlobal(16);
		var chunkAdapter = new GEVChunkAdapter(nativeObject);
		EventPort eventPort = EventPort.FromHandle(nativeObject);
		chunkAdapter.Dispose();
		eventPort.Dispose();
		// Both handles print as zero because Dispose clears them, as the tests also check.
		Console.WriteLine("Chunk adapter and event port disposed, handles now {0} and {1}", chunkAdapter.Handle, eventPort.Handle);
		Marshal.FreeHGlobal(nativeObject);

		// Values and attributes are tab-separated and paired by index; the loop walks Values, so
		// Attributes needs at least as many entries, three here.
		var property = new Property("Mono8\t16\t8", "PixelFormat\tWidth\tHeight");
		for (int i = 0; i < property.Values.Length; i++)
			Console.WriteLine("Property {0} = {1}", property.Attributes[i], property.Values[i]);

		// Close what was opened
		for (int i = 0; i < 2; i++)
		{
			uint id;
			IntPtr buffer, priv;
			// Index 0 is asked for on each pass, and each pin is freed only after a revoke has
			// returned.
			Check(TLI.DSGetBufferID(ds, 0, out id), "DSGetBufferID");
			Check(TLI.DSRevokeBuffer(ds, id, out buffer, out priv), "DSRevokeBuffer");
			pins[i].Free();
		}
		// Events are unregistered before the stream and device they belong to are closed, and the
		// handles close in reverse order of opening.
		Check(TLI.GCUnregisterEvent(ds, EVENT_TYPE.EVENT_NEW_BUFFER), "GCUnregisterEvent");
		Check(TLI.GCUnregisterEvent(dev, EVENT_TYPE.EVENT_GEV_EVENT_CMD), "GCUnregisterEvent");
		Check(TLI.DSClose(ds), "DSClose");
		Check(TLI.DevClose(dev), "DevClose");
		Check(TLI.TLCloseInterface(itf), "TLCloseInterface");
		Check(TLI.TLClose(tl), "TLClose");
	}
}
