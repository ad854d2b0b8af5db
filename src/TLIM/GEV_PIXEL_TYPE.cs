/*
 * Holds pixel format codes as public static uint fields, which callers read to match the format a
 * device reports; nothing here checks or converts them, and a reassignment anywhere changes every
 * later comparison.
 */
using System.Runtime.CompilerServices;

namespace TLIM
{
	/// <summary>
	/// Only static fields, so an instance carries no state.
	/// </summary>
	public class GEV_PIXEL_TYPE
	{
		/// <summary>
		/// GigE Vision pixel format codes, compared against the pixel format a device reports. The
		/// fields are not readonly, so keep every value unchanged.
		/// </summary>
		public static uint GVSP_PIX_MONO8 = 0x01080001u;

		public static uint GVSP_PIX_MONO8_SIGNED = 0x01080002u;

		public static uint GVSP_PIX_MONO10 = 0x01100003u;

		public static uint GVSP_PIX_MONO10_PACKED = 0x010C0004u;

		public static uint GVSP_PIX_MONO12 = 0x01100005u;

		public static uint GVSP_PIX_MONO12_PACKED = 0x010C0006u;

		public static uint GVSP_PIX_MONO16 = 0x01100007u;

		/// <summary>
		/// Each Bayer variant has its own code, so matching every 8-bit Bayer input needs all four
		/// fields.
		/// </summary>
		public static uint GVSP_PIX_BAYGR8 = 0x01080008u;

		public static uint GVSP_PIX_BAYRG8 = 0x01080009u;

		public static uint GVSP_PIX_BAYGB8 = 0x0108000Au;

		public static uint GVSP_PIX_BAYBG8 = 0x0108000Bu;

		public static uint GVSP_PIX_BAYGR10 = 0x0110000Cu;

		public static uint GVSP_PIX_BAYRG10 = 0x0110000Du;

		public static uint GVSP_PIX_BAYGB10 = 0x0110000Eu;

		public static uint GVSP_PIX_BAYBG10 = 0x0110000Fu;

		public static uint GVSP_PIX_BAYGR12 = 0x01100010u;

		public static uint GVSP_PIX_BAYRG12 = 0x01100011u;

		public static uint GVSP_PIX_BAYGB12 = 0x01100012u;

		public static uint GVSP_PIX_BAYBG12 = 0x01100013u;

		/// <summary>
		/// These two codes differ, so a test against one never matches the other.
		/// </summary>
		public static uint GVSP_PIX_RGB8_PACKED = 0x02180014u;

		public static uint GVSP_PIX_BGR8_PACKED = 0x02180015u;
	}
}
