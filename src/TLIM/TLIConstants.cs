/*
 * Groups numeric codes by topic: data types; buffer, port, stream, device, interface and event
 * queries; acquisition start, stop, wait and queue choices; access levels; and status results.
 * Each group is a class of public static fields read through the class name. None of these fields
 * is const or readonly, so any code can reassign them, and none can serve as a switch case label
 * or attribute argument. The first eight classes hold uint codes and the last six hold int codes,
 * so passing a code from one kind where the other is expected needs an explicit cast.
 */
namespace TLIM
{
    /// <summary>
    /// Data type codes run from 0 to 12, apart from the pointer entry, which also holds 0.
    /// </summary>
    public class INFO_DATATYPE
    {
        public static uint INFO_DATATYPE_UNKNOWN = 0u;
        public static uint INFO_DATATYPE_STRING = 1u;
        public static uint INFO_DATATYPE_STRINGLIST = 2u;
        public static uint INFO_DATATYPE_INT16 = 3u;
        public static uint INFO_DATATYPE_UINT16 = 4u;
        public static uint INFO_DATATYPE_INT32 = 5u;
        public static uint INFO_DATATYPE_UINT32 = 6u;
        public static uint INFO_DATATYPE_INT64 = 7u;
        public static uint INFO_DATATYPE_UINT64 = 8u;
        public static uint INFO_DATATYPE_FLOAT64 = 9u;
        public static uint INFO_DATATYPE_PTR = 0u;
        public static uint INFO_DATATYPE_MAC = 10u;
        public static uint INFO_DATATYPE_BOOL8 = 11u;
        public static uint INFO_DATATYPE_SIZET = 12u;
    }

    /// <summary>
    /// Query codes for a single buffer run without gaps from 0 to 17, so a valid fixed code is any
    /// value up to BUFFER_INFO_ISACQUIERING.
    /// </summary>
    public class BUFFER_INFO_CMD_LIST
    {
        public static uint BUFFER_INFO_BASE = 0u;
        public static uint BUFFER_INFO_SIZE = 1u;
        public static uint BUFFER_INFO_USER_PTR = 2u;
        public static uint BUFFER_INFO_TIMESTAMP = 3u;
        public static uint BUFFER_INFO_NUMBER = 4u;
        public static uint BUFFER_INFO_NEW_DATA = 5u;
        public static uint BUFFER_INFO_ISQUEUED = 6u;
        public static uint BUFFER_INFO_PAYLOADTYPE = 7u;
        public static uint BUFFER_INFO_PIXELTYPE = 8u;
        public static uint BUFFER_INFO_WIDTH = 9u;
        public static uint BUFFER_INFO_HEIGHT = 10u;
        public static uint BUFFER_INFO_XOFFSET = 11u;
        public static uint BUFFER_INFO_YOFFSET = 12u;
        public static uint BUFFER_INFO_XPADDING = 13u;
        public static uint BUFFER_INFO_YPADDING = 14u;
        public static uint BUFFER_INFO_NUM_PACKETS_MISSING = 15u;
        public static uint BUFFER_INFO_ISINCOMPLETE = 16u;
        public static uint BUFFER_INFO_ISACQUIERING = 17u;
        /// <summary>
        /// Codes at or above this value are outside the fixed list that runs from 0 to 17.
        /// </summary>
        public static uint BUFFER_INFO_CUSTOM_CMD = 0x10000000u;
    }

    /// <summary>
    /// Port query codes run without gaps from 0 to 11, with the four access entries first and the
    /// two byte order entries last.
    /// </summary>
    public class PORT_INFO_CMD_LIST
    {
        public static uint PORT_INFO_ACCESS_READ = 0u;
        public static uint PORT_INFO_ACCESS_WRITE = 1u;
        public static uint PORT_INFO_ACCESS_NA = 2u;
        public static uint PORT_INFO_ACCESS_NI = 3u;
        public static uint PORT_INFO_TLTYPE = 4u;
        public static uint PORT_INFO_MANUFACTURER = 5u;
        public static uint PORT_INFO_MODEL = 6u;
        public static uint PORT_INFO_MODULE = 7u;
        public static uint PORT_INFO_REVISION = 8u;
        public static uint PORT_INFO_ID = 9u;
        public static uint PORT_INFO_LITTLE_ENDIAN = 10u;
        public static uint PORT_INFO_BIG_ENDIAN = 11u;
    }

    /// <summary>
    /// Stop choices: 0 asks for no special behaviour and 1 selects the kill option.
    /// </summary>
    public class ACQ_STOP_FLAGS
    {
        public static uint ACQ_STOP_FLAGS_NONE = 0u;
        public static uint ACQ_STOP_FLAG_KILL = 1u;
    }

    /// <summary>
    /// This class has only a zero entry, so there is no nonzero wait option to pass.
    /// </summary>
    public class ACQ_WAIT_FLAGS { public static uint ACQ_WAIT_FLAGS_NONE = 0u; }

    /// <summary>
    /// Start choices run from 0 to 3. A bitwise OR of NEXT_IMAGE (1) and LAST_IMAGE (2) gives 3,
    /// the same as NEW_IMAGE, so combining them this way yields a code that cannot be told apart
    /// from NEW_IMAGE.
    /// </summary>
    public class ACQ_START_FLAGS
    {
        public static uint ACQ_START_FLAGS_NONE = 0u;
        public static uint ACQ_START_NEXT_IMAGE = 1u;
        public static uint ACQ_START_LAST_IMAGE = 2u;
        public static uint ACQ_START_NEW_IMAGE = 3u;
    }

    /// <summary>
    /// Stream query codes are not contiguous: 7 and 9 to 14 have no entry here, so walking a range
    /// of values reaches codes this class does not name.
    /// </summary>
    public class STREAM_INFO_CMD_LIST
    {
        public static uint STREAM_INFO_CMD_NONE = 0u;
        public static uint STREAM_INFO_CMD_ISGRABBING = 1u;
        public static uint STREAM_INFO_CMD_NUMBER_OF_FRAMES_DELIVERED = 2u;
        public static uint STREAM_INFO_CMD_NUMBER_OF_FRAMES_LOST_QUEUE_UNDERRUN = 3u;
        public static uint STREAM_INFO_CMD_NUMBER_OF_FRAMES_ANNOUNCED = 4u;
        public static uint STREAM_INFO_CMD_NUMBER_OF_FRAMES_QUEUED = 5u;
        public static uint STREAM_INFO_CMD_NUMBER_OF_FRAMES_AWAIT_DELIVERY = 6u;
        public static uint STREAM_INFO_CMD_NUMBER_OF_FRAMES_STARTED = 8u;
        public static uint STREAM_INFO_CMD_PAYLOAD_SIZE = 15u;
        /// <summary>
        /// The same base value as the buffer custom command.
        /// </summary>
        public static uint STREAM_INFO_CMD_CUSTOM_INFO = 0x10000000u;
    }

    /// <summary>
    /// Queue handling choices run without gaps from 0 to 4, each a distinct value and not a bit
    /// flag.
    /// </summary>
    public class ACQ_QUEUE_TYPE
    {
        public static uint ACQ_QUEUE_INPUT_TO_OUTPUT = 0u;
        public static uint ACQ_QUEUE_OUTPUT_DISCARD = 1u;
        public static uint ACQ_QUEUE_ALL_TO_INPUT = 2u;
        public static uint ACQ_QUEUE_UNQUEUED_TO_INPUT = 3u;
        public static uint ACQ_QUEUE_ALL_DISCARD = 4u;
    }

    /// <summary>
    /// Success is 0 and every error code here is negative, from -1 down to -11, so a result below
    /// zero marks a failure.
    /// </summary>
    public class GC_STATUS
    {
        public static int GC_ERR_SUCCESS = 0;
        public static int GC_ERR_INVALID_BUFFER_SIZE = -1;
        public static int GC_ERR_INVALID_HANDLE = -2;
        public static int GC_ERR_INVALID_ID = -3;
        public static int GC_ERR_ACCESS_DENIED = -4;
        public static int GC_ERR_NO_DATA = -5;
        public static int GC_ERR_ERROR = -6;
        public static int GC_ERR_INVALID_PARAMETER = -7;
        public static int GC_ERR_TIMEOUT = -8;
        public static int GC_ERR_INVALID_FILENAME = -9;
        public static int GC_ERR_INVALID_ADDRESS = -10;
        public static int GC_ERR_FILE_IO = -11;
    }

    public class EVENT_TYPE
    {
        /// <summary>
        /// Three fixed event kinds use 0 to 2, while the custom kind sits at 0x10000000
        /// (268435456), the same base used by the buffer, stream and device custom codes.
        /// </summary>
        public static int EVENT_NEW_BUFFER = 0;
        public static int EVENT_GEV_EVENT_CMD = 1;
        public static int EVENT_ERROR = 2;
        public static int EVENT_CUSTOM_ID = 0x10000000;
    }

    /// <summary>
    /// Device query codes run without gaps from 0 to 19, and each address appears twice in a row,
    /// as a raw value and then as a string (IP at 4 and 5, MAC at 6 and 7).
    /// </summary>
    public class DEVICE_INFO_CMD_LIST
    {
        public static int DEVICE_INFO_ID = 0;
        public static int DEVICE_INFO_MANUFACTURER = 1;
        public static int DEVICE_INFO_MODEL = 2;
        public static int DEVICE_INFO_TLTYPE = 3;
        public static int DEVICE_INFO_IP = 4;
        public static int DEVICE_INFO_IP_STRING = 5;
        public static int DEVICE_INFO_MAC = 6;
        public static int DEVICE_INFO_MAC_STRING = 7;
        public static int DEVICE_INFO_SERIALNUMBER = 8;
        public static int DEVICE_INFO_ACCESS = 9;
        public static int DEVICE_INFO_USERNAME = 10;
        public static int DEVICE_INFO_DISPLAYNAME = 11;
        public static int DEVICE_INFO_SUBNET = 12;
        public static int DEVICE_INFO_GATEWAY = 13;
        public static int DEVICE_INFO_SUPPORT_IP_LLA = 14;
        public static int DEVICE_INFO_SUPPORT_IP_DHCP = 15;
        public static int DEVICE_INFO_SUPPORT_IP_PERSISTENT = 16;
        public static int DEVICE_INFO_CURRENT_IP_LLA = 17;
        public static int DEVICE_INFO_CURRENT_IP_DHCP = 18;
        public static int DEVICE_INFO_CURRENT_IP_PERSISTENT = 19;
        /// <summary>
        /// The start of the custom device query range.
        /// </summary>
        public static int DEVICE_INFO_CUSTOM_CMD = 0x10000000;
    }

    public class INTERFACE_INFO_CMD_LIST
    {
        /// <summary>
        /// As in the device list, the interface MAC code (1) is directly followed by its string
        /// form (2).
        /// </summary>
        public static int INTERFACE_INFO_ID = 0;
        public static int INTERFACE_INFO_MAC = 1;
        public static int INTERFACE_INFO_MAC_STRING = 2;
        public static int INTERFACE_INFO_DISPLAYNAME = 3;
        /// <summary>
        /// The same value as the custom commands, even though the name says MAX rather than CUSTOM.
        /// </summary>
        public static int INTERFACE_INFO_MAX_ID = 0x10000000;
    }

    /// <summary>
    /// Access levels run from 0 to 4, with unknown at 0 and exclusive as the highest value.
    /// </summary>
    public class DEVICE_ACCESS_FLAGS
    {
        public static int DEVICE_ACCESS_UNKNOWN = 0;
        public static int DEVICE_ACCESS_NONE = 1;
        public static int DEVICE_ACCESS_READONLY = 2;
        public static int DEVICE_ACCESS_CONTROL = 3;
        public static int DEVICE_ACCESS_EXCLUSIVE = 4;
    }

    /// <summary>
    /// Event queue queries are 0 for the count of entries waiting in the queue and 1 for the count
    /// of events fired.
    /// </summary>
    public class EVENT_INFO_CMD_LIST
    {
        public static int EVENT_NUM_ENTRYS_IN_QUEUE = 0;
        public static int EVENT_NUM_FIRED = 1;
    }
}
