using System.Runtime.CompilerServices;

namespace TLIM
{
	public class GEV_PIXEL_TYPE
	{
		/// <summary>
		/// GigE Vision pixel format codes, compared against the pixel format a device reports. The
		/// fields are not readonly, so keep every value unchanged.
		/// </summary>
		public static uint GVSP_PIX_MONO8 = 17301505u;

		public static uint GVSP_PIX_MONO8_SIGNED = 17301506u;

		public static uint GVSP_PIX_MONO10 = 17825795u;

		public static uint GVSP_PIX_MONO10_PACKED = 17563652u;

		public static uint GVSP_PIX_MONO12 = 17825797u;

		public static uint GVSP_PIX_MONO12_PACKED = 17563654u;

		public static uint GVSP_PIX_MONO16 = 17825799u;

		public static uint GVSP_PIX_BAYGR8 = 17301512u;

		public static uint GVSP_PIX_BAYRG8 = 17301513u;

		public static uint GVSP_PIX_BAYGB8 = 17301514u;

		public static uint GVSP_PIX_BAYBG8 = 17301515u;

		public static uint GVSP_PIX_BAYGR10 = 17825804u;

		public static uint GVSP_PIX_BAYRG10 = 17825805u;

		public static uint GVSP_PIX_BAYGB10 = 17825806u;

		public static uint GVSP_PIX_BAYBG10 = 17825807u;

		public static uint GVSP_PIX_BAYGR12 = 17825808u;

		public static uint GVSP_PIX_BAYRG12 = 17825809u;

		public static uint GVSP_PIX_BAYGB12 = 17825810u;

		public static uint GVSP_PIX_BAYBG12 = 17825811u;

		public static uint GVSP_PIX_RGB8_PACKED = 35127316u;

		public static uint GVSP_PIX_BGR8_PACKED = 35127317u;
	}
}
