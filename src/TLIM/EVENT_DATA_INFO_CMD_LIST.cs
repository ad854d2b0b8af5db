/*
 * Holds five sequential integer selectors, 0 through 4, as public static fields that can be
 * reassigned.
 */
using System.Runtime.CompilerServices;

namespace TLIM
{
	public class EVENT_DATA_INFO_CMD_LIST
	{
		public static int EVENT_DATA_EVENTID = 0;

		public static int EVENT_DATA_STREAMCHANNELINDEX = 1;

		public static int EVENT_DATA_BLOCKID = 2;

		public static int EVENT_DATA_TIMESTAMP = 3;

		public static int EVENT_DATA_DEVICEDATA = 4;
	}
}
