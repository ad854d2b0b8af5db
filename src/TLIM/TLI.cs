/*
 * Declares the native entry points of tli.dll for P/Invoke. The handles form a chain of IntPtr out
 * values: TLOpen gives the handle TLOpenInterface takes, its result goes to TLOpenDevice, and that
 * device handle goes to DevCreateDataStream and DevGetPort. The stream handle feeds the DS calls,
 * and the port handle feeds GCReadData, GCWriteData, GCGetURL and GCGetPortInfo. Every call
 * returns an int. Sizes travel through a ref uint that is marshalled in both directions. No
 * DllImport sets a CharSet, so string and StringBuilder arguments are marshalled as ANSI.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace TLIM
{
	public class TLI
	{
		/// <summary>
		/// Needs no handle; iInfoCmd selects what goes into pInfo, and piSize should start at
		/// pInfo.Length because the native side receives only a pointer to the array.
		/// </summary>
		[DllImport("tli.dll")]
		public extern static int GCInfo([In] string psName, [In] uint iInfoCmd, out int iType, [In][Out] byte[] pInfo, [In][Out] ref uint piSize);

		/// <summary>
		/// Reads at a 64-bit address through the port from DevGetPort; iSize must not exceed
		/// pBuffer.Length, since the native side sees only a pointer plus iSize.
		/// </summary>
		[DllImport("tli.dll")]
		public extern static int GCReadData([In] IntPtr hPort, [In] ulong iAddress, [In][Out] byte[] pBuffer, [In][Out] ref uint iSize);

		[DllImport("tli.dll")]
		public extern static int GCWriteData([In] IntPtr hPort, [In] ulong iAddress, [In] byte[] pBuffer, [In][Out] ref uint iSize);

		/// <summary>
		/// Set the StringBuilder's capacity to at least iSize before the call, because iSize is the
		/// only length the native side is told.
		/// </summary>
		[DllImport("tli.dll")]
		public extern static int GCGetURL([In] IntPtr hPort, [In][Out] StringBuilder pURL, [In][Out] ref uint iSize);

		[DllImport("tli.dll")]
		public extern static int GCGetPortInfo([In] IntPtr hPort, [In] uint iCmd, out int iType, [In][Out] byte[] pData, [In][Out] ref uint piSize);

		/// <summary>
		/// The out pE is the event handle taken by GCGetEventData, GCGetEventDataInfo,
		/// GCGetEventInfo and GCEventFlush, while GCUnregisterEvent takes the source handle and
		/// event id instead.
		/// </summary>
		[DllImport("tli.dll")]
		public extern static int GCRegisterEvent([In] IntPtr hEventSrc, [In] int iEvent, [In] IntPtr hEvent, out IntPtr pE);

		[DllImport("tli.dll")]
		public extern static int GCUnregisterEvent([In] IntPtr hEventSrc, [In] int iEvent);

		/// <summary>
		/// pBuffer comes back as an unmanaged address, not a managed array, so its bytes must be
		/// copied out, for example with Marshal.Copy, using iSize as read after the call.
		/// </summary>
		[DllImport("tli.dll")]
		public extern static int GCGetEventData([In] IntPtr pE, out IntPtr pBuffer, [In][Out] ref uint iSize);

		/// <summary>
		/// pInBuffer is a raw pointer, so callers need an unsafe context and must keep that memory
		/// fixed for the whole call; the result lands in pBuffer with its size in iSize.
		/// </summary>
		[DllImport("tli.dll")]
		public unsafe extern static int GCGetEventDataInfo([In] IntPtr pE, [In] byte* pInBuffer, [In] uint iBufferSize, [In] uint iID, out int iType, [In][Out] byte[] pBuffer, [In][Out] ref uint iSize);

		[DllImport("tli.dll")]
		public extern static int GCGetEventInfo([In] IntPtr pE, [In] uint iCmd, out int iType, [In][Out] byte[] pBuffer, [In][Out] ref uint iSize);

		[DllImport("tli.dll")]
		public extern static int GCEventFlush([In] IntPtr pE);

		/// <summary>
		/// Returns the error code through the out parameter and the text in pErrText, whose
		/// capacity must cover iSize.
		/// </summary>
		[DllImport("tli.dll")]
		public extern static int GCGetLastError(out int ErrorCode, [In][Out] StringBuilder pErrText, [In][Out] ref uint iSize);

		[DllImport("tli.dll")]
		public extern static int TLOpen(out IntPtr pTL);

		[DllImport("tli.dll")]
		public extern static int TLClose([In] IntPtr hTL);

		[DllImport("tli.dll")]
		public extern static int TLInfo([In] IntPtr hTL, [In] uint iInfoCmd, [Out] ValueType iType, [In][Out] byte[] pInfo, [In][Out] ref uint piSize);

		[DllImport("tli.dll")]
		public extern static int TLGetNumInterfaces([In] IntPtr hTL, out uint iNumInterfaces);

		/// <summary>
		/// The index selects among the interfaces counted by TLGetNumInterfaces; the name read back
		/// is the kind of string TLOpenInterface takes.
		/// </summary>
		[DllImport("tli.dll")]
		public extern static int TLGetInterfaceName([In] IntPtr hTL, [In] uint iIndex, [In][Out] StringBuilder psName, [In][Out] ref uint iSize);

		[DllImport("tli.dll")]
		public extern static int TLOpenInterface([In] IntPtr hTL, [In] string sInterfaceName, out IntPtr hInterface);

		/// <summary>
		/// bHasChanged is a single byte, so test it as nonzero instead of treating it as a bool.
		/// </summary>
		[DllImport("tli.dll")]
		public extern static int TLUpdateInterfaceList([In] IntPtr hTL, out byte bHasChanged);

		[DllImport("tli.dll")]
		public extern static int TLCloseInterface([In] IntPtr hInterface);

		[DllImport("tli.dll")]
		public extern static int TLGetInterfaceInfo([In] IntPtr hInterface, [In] uint iID, out int iType, [In][Out] byte[] psInterfaceInfo, [In][Out] ref uint iSize);

		[DllImport("tli.dll")]
		public extern static int TLGetNumDevices([In] IntPtr hInterface, out uint iNumDevices);

		[DllImport("tli.dll")]
		public extern static int TLGetDeviceName([In] IntPtr hInterface, [In] uint iIndex, [In][Out] StringBuilder psName, [In][Out] ref uint iSize);

		[DllImport("tli.dll")]
		public extern static int TLUpdateDeviceList([In] IntPtr hInterface, out byte bHasChanged);

		[DllImport("tli.dll")]
		public extern static int TLOpenDevice([In] IntPtr hInterface, [In] string sDevName, [In] int iOpenFlags, out IntPtr pDev);

		[DllImport("tli.dll")]
		public extern static int DevGetPort([In] IntPtr hDev, out IntPtr pPort);

		[DllImport("tli.dll")]
		public extern static int DevGetNumDataStreams([In] IntPtr hDev, out uint piNumChannel);

		/// <summary>
		/// iChannel picks one of the streams counted by DevGetNumDataStreams; the resulting hDS is
		/// the first argument of every DS call.
		/// </summary>
		[DllImport("tli.dll")]
		public extern static int DevCreateDataStream([In] IntPtr hDev, [In] uint iChannel, out IntPtr hDS);

		[DllImport("tli.dll")]
		public extern static int DevGetInfo([In] IntPtr hDev, [In] uint iID, out int iType, [In][Out] byte[] pInfo, [In][Out] ref uint iSize);

		[DllImport("tli.dll")]
		public extern static int DevClose([In] IntPtr hDev);

		/// <summary>
		/// The out iID is the buffer id in the IntPtr form that DSQueueBuffer and DSGetBufferInfo
		/// take.
		/// </summary>
		[DllImport("tli.dll")]
		public extern static int DSAnnounceBuffer([In] IntPtr hDS, [In][Out] byte[] pBuffer, [In] uint iSize, [In] IntPtr pPrivate, out IntPtr iID);

		[DllImport("tli.dll")]
		public extern static int DSFlushQueue([In] IntPtr hDS, [In] int QueueType);

		[DllImport("tli.dll")]
		public extern static int DSStartAcquisition([In] IntPtr hDS, [In] int iAcquisitionFlags, [In] ulong iNumFramesToAcquire);

		[DllImport("tli.dll")]
		public extern static int DSStopAcquisition([In] IntPtr hDS, [In] int iFlags);

		[DllImport("tli.dll")]
		public extern static int DSGetStreamInfo([In] IntPtr hDS, [In] uint iCmd, out int iType, [In][Out] byte[] pBuffer, [In][Out] ref uint iSize);

		[DllImport("tli.dll")]
		public extern static int DSGetBufferID([In] IntPtr hDS, [In] uint iIndex, out uint iID);

		[DllImport("tli.dll")]
		public extern static int DSClose([In] IntPtr hDS);

		/// <summary>
		/// Gives back the buffer and private pointers as raw IntPtr values rather than the managed
		/// array that was announced.
		/// </summary>
		[DllImport("tli.dll")]
		public extern static int DSRevokeBuffer([In] IntPtr hDS, [In] uint iID, out IntPtr pBuffer, out IntPtr pPrivate);

		[DllImport("tli.dll")]
		public extern static int DSQueueBuffer([In] IntPtr hDS, [In] IntPtr iID);

		/// <summary>
		/// BufInfo is a single out IntPtr, so the native side gets room for only IntPtr.Size bytes
		/// and iSize should not be set larger than that.
		/// </summary>
		[DllImport("tli.dll")]
		public extern static int DSGetBufferInfo([In] IntPtr hDS, [In] IntPtr iBufferID, [In] uint Cmd, out int iType, out IntPtr BufInfo, [In][Out] ref uint iSize);

		/// <summary>
		/// The request goes in pInBuf with its length in iInSize, and the reply fills pOutBuf,
		/// whose length goes in and comes back through iOutSize.
		/// </summary>
		[DllImport("tli.dll")]
		public extern static int DevQueryCustomFeature([In] IntPtr hDev, [In] byte[] pInBuf, [In] uint iInSize, [In][Out] byte[] pOutBuf, [In][Out] ref uint iOutSize);
	}
}
