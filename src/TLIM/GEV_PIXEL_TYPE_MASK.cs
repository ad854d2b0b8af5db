/*
 * Holds three uint bit masks as public static fields; the 2-byte mask includes the 1-byte mask's
 * high bit.
 */
using System.Runtime.CompilerServices;

namespace TLIM
{
	public class GEV_PIXEL_TYPE_MASK
	{
		public static uint GVSP_PIX_3BYTE_MASK = 0x02000000u;

		public static uint GVSP_PIX_2BYTE_MASK = 0x01100000u;

		public static uint GVSP_PIX_1BYTE_MASK = 0x01000000u;
	}
}
