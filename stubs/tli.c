/*
 * Stand-in for tli.dll, the native transport layer behind TLIM.TLI, and for the camera it
 * reaches. Built by the build with gcc into libtli.so, which Mono loads for DllImport("tli.dll").
 * One transport layer, one interface and one device: the device's port is a block of register
 * memory holding a short device description, and its one data stream fills queued buffers with
 * a small Mono8 pattern. No threads and no clock: everything happens inside the calls, and the
 * timestamp counts up by one a frame. TLOpen starts every object anew.
 * Info ids of GCInfo and TLInfo: 0 id, 1 vendor, 2 model, 3 version, 4 transport layer type,
 * 5 file name. DevQueryCustomFeature knows the queries "FrameCount" and "AccessMode".
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

/* GC_STATUS */
enum { GC_ERR_SUCCESS = 0, GC_ERR_INVALID_BUFFER_SIZE = -1, GC_ERR_INVALID_HANDLE = -2,
	GC_ERR_INVALID_ID = -3, GC_ERR_ACCESS_DENIED = -4, GC_ERR_NO_DATA = -5, GC_ERR_ERROR = -6,
	GC_ERR_INVALID_PARAMETER = -7, GC_ERR_INVALID_ADDRESS = -10 };

/* INFO_DATATYPE, and T_NONE for an id that is not answered */
enum { T_NONE = -1, T_UNKNOWN = 0, T_PTR = 0, T_STRING = 1, T_UINT16 = 4, T_INT32 = 5,
	T_UINT32 = 6, T_UINT64 = 8, T_MAC = 10, T_BOOL8 = 11, T_SIZET = 12 };
static const uint32_t typeSize[] = { sizeof(void *), 0, 0, 2, 2, 4, 4, 8, 8, 8, 8, 1, sizeof(size_t) };

/* EVENT_TYPE, DEVICE_ACCESS_FLAGS, ACQ_QUEUE_TYPE, EVENT_DATA_INFO_CMD_LIST */
enum { EVENT_NEW_BUFFER = 0, EVENT_GEV_EVENT_CMD = 1 };
enum { DEVICE_ACCESS_READONLY = 2 };
enum { ACQ_QUEUE_INPUT_TO_OUTPUT, ACQ_QUEUE_OUTPUT_DISCARD, ACQ_QUEUE_ALL_TO_INPUT,
	ACQ_QUEUE_UNQUEUED_TO_INPUT, ACQ_QUEUE_ALL_DISCARD };
enum { EVENT_DATA_DEVICEDATA = 4 };

#define TL_ID "TLI"
#define INTERFACE_NAME "Interface0"
#define DEVICE_NAME "Camera0"
#define VENDOR "Stand-in"
#define MODEL "TLI stand-in camera"
#define MEMORY_SIZE 0x1000
#define DESCRIPTION_ADDRESS 0x800
#define WIDTH 16
#define HEIGHT 8
#define PAYLOAD (WIDTH * HEIGHT)
#define GVSP_PIX_MONO8 0x01080001
#define MAX_BUFFERS 8
#define QUEUE 16
#define EVENT_SIZE 24          /* GigE Vision EVENT_CMD: 8 byte header, one 16 byte event */
#define FRAME_EVENT_ID 0x9000  /* the first device-specific event id */
#define COUNT(a) (uint32_t)(sizeof(a) / sizeof((a)[0]))
#define REQUIRE(ok) if (!(ok)) return fail(GC_ERR_INVALID_HANDLE, "invalid handle")

static const char description[] =
	"<?xml version=\"1.0\"?>\n<RegisterDescription ModelName=\"" MODEL "\" VendorName=\"" VENDOR
	"\" StandardNameSpace=\"GEV\"/>\n";

typedef struct { int type; const char *text; uint64_t value; } Info;

typedef struct {
	int open;
	uint8_t data[QUEUE][EVENT_SIZE];
	uint32_t length[QUEUE];
	unsigned first, count;
	uint64_t fired;
} Event;

enum { FREE, ANNOUNCED, INPUT, OUTPUT };

typedef struct {
	int state, newData;
	uint8_t *base;
	uint32_t size;
	void *priv;
	uint64_t order, number, timestamp;
} Buffer;

/* The handles handed out are the addresses of the open flags below, the port's is the memory. */
static struct {
	int tlOpen, interfaceOpen, interfacesListed, devicesListed;
	struct { int open, access; uint8_t memory[MEMORY_SIZE]; Event event; } device;
	struct { int open, grabbing; uint64_t order, frames, remaining, clock; Buffer buffers[MAX_BUFFERS]; Event event; } stream;
	int lastError;
	char lastText[64];
} s;

static int fail(int code, const char *text)
{
	s.lastError = code;
	snprintf(s.lastText, sizeof s.lastText, "%s", text);
	return code;
}

/* Writes n bytes of data with the size contract: *size comes in as the room and goes out as the
   size written or needed; no buffer asks for the size alone. */
static int put(int t, const void *data, uint32_t n, int *type, void *buf, uint32_t *size)
{
	if (type)
		*type = t;
	if (buf && *size < n)
	{
		*size = n;
		return fail(GC_ERR_INVALID_BUFFER_SIZE, "buffer too small");
	}
	if (buf)
		memcpy(buf, data, n);
	*size = n;
	return GC_ERR_SUCCESS;
}

static int answer(const Info *table, uint32_t count, uint32_t id, int *type, void *buf, uint32_t *size)
{
	if (id >= count || table[id].type == T_NONE)
		return fail(GC_ERR_INVALID_ID, "unknown info id");
	const Info *item = &table[id];
	if (item->type == T_STRING)
		return put(T_STRING, item->text, (uint32_t)strlen(item->text) + 1, type, buf, size);
	return put(item->type, &item->value, typeSize[item->type], type, buf, size);
}

static int text(const char *value, char *buf, uint32_t *size)
{
	return put(T_STRING, value, (uint32_t)strlen(value) + 1, NULL, buf, size);
}

static int isDevice(void *h) { return h == &s.device.open && s.device.open; }
static int isStream(void *h) { return h == &s.stream.open && s.stream.open; }
static int isEvent(void *h) { return (h == &s.device.event || h == &s.stream.event) && ((Event *)h)->open; }

static void fire(Event *e, const void *data, uint32_t length)
{
	if (!e->open)
		return;
	e->fired++;
	if (e->count == QUEUE)
	{
		e->first = (e->first + 1) % QUEUE;
		e->count--;
	}
	unsigned slot = (e->first + e->count++) % QUEUE;
	memcpy(e->data[slot], data, length);
	e->length[slot] = length;
}

static uint64_t bigEndian(const uint8_t *p, int n)
{
	uint64_t v = 0;
	while (n--)
		v = v << 8 | *p++;
	return v;
}

/* ---- GenTL module ---- */

int GCInfo(const char *name, uint32_t cmd, int *type, void *buf, uint32_t *size)
{
	Info info[] = { { T_STRING, TL_ID }, { T_STRING, VENDOR }, { T_STRING, "TLI stand-in" },
		{ T_STRING, "1.0" }, { T_STRING, "GEV" }, { T_STRING, "tli.dll" } };
	if (name && strcmp(name, TL_ID))
		return fail(GC_ERR_INVALID_ID, "unknown transport layer");
	return answer(info, COUNT(info), cmd, type, buf, size);
}

int GCGetLastError(int *code, char *buf, uint32_t *size)
{
	*code = s.lastError;
	return text(s.lastText, buf, size);
}

/* ---- Transport layer and interface ---- */

int TLOpen(void **tl)
{
	memset(&s, 0, sizeof s);
	memcpy(s.device.memory + DESCRIPTION_ADDRESS, description, sizeof description - 1);
	s.tlOpen = 1;
	*tl = &s.tlOpen;
	return GC_ERR_SUCCESS;
}

int TLClose(void *tl)
{
	REQUIRE(tl == &s.tlOpen && s.tlOpen);
	s.tlOpen = 0;
	return GC_ERR_SUCCESS;
}

int TLInfo(void *tl, uint32_t cmd, int *type, void *buf, uint32_t *size)
{
	REQUIRE(tl == &s.tlOpen && s.tlOpen);
	return GCInfo(NULL, cmd, type, buf, size);
}

int TLUpdateInterfaceList(void *tl, uint8_t *changed)
{
	REQUIRE(tl == &s.tlOpen && s.tlOpen);
	*changed = !s.interfacesListed;
	s.interfacesListed = 1;
	return GC_ERR_SUCCESS;
}

int TLGetNumInterfaces(void *tl, uint32_t *count)
{
	REQUIRE(tl == &s.tlOpen && s.tlOpen);
	*count = 1;
	return GC_ERR_SUCCESS;
}

int TLGetInterfaceName(void *tl, uint32_t index, char *buf, uint32_t *size)
{
	REQUIRE(tl == &s.tlOpen && s.tlOpen);
	if (index != 0)
		return fail(GC_ERR_INVALID_ID, "no such interface");
	return text(INTERFACE_NAME, buf, size);
}

int TLOpenInterface(void *tl, const char *name, void **itf)
{
	REQUIRE(tl == &s.tlOpen && s.tlOpen);
	if (strcmp(name, INTERFACE_NAME))
		return fail(GC_ERR_INVALID_ID, "no such interface");
	s.interfaceOpen = 1;
	*itf = &s.interfaceOpen;
	return GC_ERR_SUCCESS;
}

int TLCloseInterface(void *itf)
{
	REQUIRE(itf == &s.interfaceOpen && s.interfaceOpen);
	s.interfaceOpen = 0;
	return GC_ERR_SUCCESS;
}

int TLGetInterfaceInfo(void *itf, uint32_t id, int *type, void *buf, uint32_t *size)
{
	Info info[] = { { T_STRING, INTERFACE_NAME }, { T_MAC, 0, 0x020000000000 },
		{ T_STRING, "02:00:00:00:00:00" }, { T_STRING, INTERFACE_NAME " (stand-in)" } };
	REQUIRE(itf == &s.interfaceOpen && s.interfaceOpen);
	return answer(info, COUNT(info), id, type, buf, size);
}

int TLUpdateDeviceList(void *itf, uint8_t *changed)
{
	REQUIRE(itf == &s.interfaceOpen && s.interfaceOpen);
	*changed = !s.devicesListed;
	s.devicesListed = 1;
	return GC_ERR_SUCCESS;
}

int TLGetNumDevices(void *itf, uint32_t *count)
{
	REQUIRE(itf == &s.interfaceOpen && s.interfaceOpen);
	*count = 1;
	return GC_ERR_SUCCESS;
}

int TLGetDeviceName(void *itf, uint32_t index, char *buf, uint32_t *size)
{
	REQUIRE(itf == &s.interfaceOpen && s.interfaceOpen);
	if (index != 0)
		return fail(GC_ERR_INVALID_ID, "no such device");
	return text(DEVICE_NAME, buf, size);
}

int TLOpenDevice(void *itf, const char *name, int access, void **dev)
{
	REQUIRE(itf == &s.interfaceOpen && s.interfaceOpen);
	if (strcmp(name, DEVICE_NAME))
		return fail(GC_ERR_INVALID_ID, "no such device");
	s.device.open = 1;
	s.device.access = access;
	*dev = &s.device.open;
	return GC_ERR_SUCCESS;
}

/* ---- Device and its port ---- */

int DevClose(void *dev)
{
	REQUIRE(isDevice(dev));
	s.device.open = 0;
	return GC_ERR_SUCCESS;
}

int DevGetInfo(void *dev, uint32_t id, int *type, void *buf, uint32_t *size)
{
	Info info[] = { { T_STRING, DEVICE_NAME }, { T_STRING, VENDOR }, { T_STRING, MODEL },
		{ T_STRING, "GEV" }, { T_UINT32, 0, 0x7F000001 }, { T_STRING, "127.0.0.1" },
		{ T_MAC, 0, 0x020000000001 }, { T_STRING, "02:00:00:00:00:01" }, { T_STRING, "0001" },
		{ T_INT32, 0, (uint64_t)s.device.access }, { T_STRING, "" }, { T_STRING, DEVICE_NAME " (stand-in)" },
		{ T_UINT32, 0, 0xFF000000 }, { T_UINT32, 0, 0 }, { T_BOOL8, 0, 1 }, { T_BOOL8, 0, 0 },
		{ T_BOOL8, 0, 0 }, { T_BOOL8, 0, 1 }, { T_BOOL8, 0, 0 }, { T_BOOL8, 0, 0 } };
	REQUIRE(isDevice(dev));
	return answer(info, COUNT(info), id, type, buf, size);
}

static int matches(const uint8_t *in, uint32_t length, const char *query)
{
	return strnlen((const char *)in, length) == strlen(query) && !memcmp(in, query, strlen(query));
}

int DevQueryCustomFeature(void *dev, const uint8_t *in, uint32_t inSize, char *out, uint32_t *outSize)
{
	char value[24];
	REQUIRE(isDevice(dev));
	if (matches(in, inSize, "FrameCount"))
		snprintf(value, sizeof value, "%llu", (unsigned long long)s.stream.frames);
	else if (matches(in, inSize, "AccessMode"))
		snprintf(value, sizeof value, "%d", s.device.access);
	else
		return fail(GC_ERR_INVALID_ID, "unknown custom feature query");
	return text(value, out, outSize);
}

int DevGetPort(void *dev, void **port)
{
	REQUIRE(isDevice(dev));
	*port = s.device.memory;
	return GC_ERR_SUCCESS;
}

static int checkRange(void *port, uint64_t address, uint32_t length)
{
	REQUIRE(port == s.device.memory && s.device.open);
	if (address > MEMORY_SIZE || length > MEMORY_SIZE - address)
		return fail(GC_ERR_INVALID_ADDRESS, "address out of register memory");
	return GC_ERR_SUCCESS;
}

int GCReadData(void *port, uint64_t address, uint8_t *buf, uint32_t *size)
{
	int status = checkRange(port, address, *size);
	if (status == GC_ERR_SUCCESS)
		memcpy(buf, s.device.memory + address, *size);
	return status;
}

int GCWriteData(void *port, uint64_t address, const uint8_t *buf, uint32_t *size)
{
	int status = checkRange(port, address, *size);
	if (status == GC_ERR_SUCCESS && s.device.access == DEVICE_ACCESS_READONLY)
		return fail(GC_ERR_ACCESS_DENIED, "device opened read-only");
	if (status == GC_ERR_SUCCESS)
		memcpy(s.device.memory + address, buf, *size);
	return status;
}

int GCGetURL(void *port, char *buf, uint32_t *size)
{
	char url[64];
	REQUIRE(port == s.device.memory && s.device.open);
	snprintf(url, sizeof url, "Local:%s.xml;%X;%X", DEVICE_NAME, DESCRIPTION_ADDRESS,
		(unsigned)sizeof description - 1);
	return text(url, buf, size);
}

int GCGetPortInfo(void *port, uint32_t id, int *type, void *buf, uint32_t *size)
{
	Info info[] = { { T_BOOL8, 0, 1 }, { T_BOOL8, 0, s.device.access != DEVICE_ACCESS_READONLY },
		{ T_BOOL8, 0, 0 }, { T_BOOL8, 0, 0 }, { T_STRING, "GEV" }, { T_STRING, VENDOR },
		{ T_STRING, MODEL }, { T_STRING, "Device" }, { T_STRING, "1.0" }, { T_STRING, DEVICE_NAME },
		{ T_BOOL8, 0, 0 }, { T_BOOL8, 0, 1 } };
	REQUIRE(port == s.device.memory && s.device.open);
	return answer(info, COUNT(info), id, type, buf, size);
}

/* ---- Data stream ---- */

int DevGetNumDataStreams(void *dev, uint32_t *count)
{
	REQUIRE(isDevice(dev));
	*count = 1;
	return GC_ERR_SUCCESS;
}

int DevCreateDataStream(void *dev, uint32_t channel, void **ds)
{
	REQUIRE(isDevice(dev));
	if (channel != 0)
		return fail(GC_ERR_INVALID_ID, "no such data stream");
	memset(&s.stream, 0, sizeof s.stream);
	s.stream.open = 1;
	*ds = &s.stream.open;
	return GC_ERR_SUCCESS;
}

int DSClose(void *ds)
{
	REQUIRE(isStream(ds));
	s.stream.open = s.stream.grabbing = s.stream.event.open = 0;
	return GC_ERR_SUCCESS;
}

static Buffer *buffer(uintptr_t id)
{
	return id >= 1 && id <= MAX_BUFFERS && s.stream.buffers[id - 1].state != FREE ? &s.stream.buffers[id - 1] : NULL;
}

static void enqueue(Buffer *b)
{
	b->state = INPUT;
	b->newData = 0;
	b->order = ++s.stream.order;
}

/* Fills the oldest queued buffers while frames are asked for; each filled buffer is reported by
   a new-buffer event and by the device's GigE Vision event message. */
static void deliver(void)
{
	while (s.stream.grabbing && s.stream.remaining)
	{
		Buffer *next = NULL;
		for (int i = 0; i < MAX_BUFFERS; i++)
			if (s.stream.buffers[i].state == INPUT && (!next || s.stream.buffers[i].order < next->order))
				next = &s.stream.buffers[i];
		if (!next)
			return;
		s.stream.remaining--;
		next->state = OUTPUT;
		next->newData = 1;
		next->number = ++s.stream.frames;
		next->timestamp = ++s.stream.clock;
		for (int p = 0; p < PAYLOAD; p++)
			next->base[p] = (uint8_t)(p + next->number);
		uint64_t id = (uint64_t)(next - s.stream.buffers) + 1;
		fire(&s.stream.event, &id, sizeof id);
		uint8_t message[EVENT_SIZE] = { 0x42, 0, 0x00, 0xC0, 0, 16, (uint8_t)(next->number >> 8),
			(uint8_t)next->number, 0, 0, FRAME_EVENT_ID >> 8, FRAME_EVENT_ID & 0xFF, 0, 0,
			(uint8_t)(next->number >> 8), (uint8_t)next->number };
		for (int i = 0; i < 8; i++)
			message[16 + i] = (uint8_t)(next->timestamp >> (56 - 8 * i));
		fire(&s.device.event, message, sizeof message);
	}
}

int DSAnnounceBuffer(void *ds, uint8_t *base, uint32_t size, void *priv, void **id)
{
	REQUIRE(isStream(ds));
	if (size < PAYLOAD)
		return fail(GC_ERR_INVALID_BUFFER_SIZE, "buffer smaller than the payload");
	for (int i = 0; i < MAX_BUFFERS; i++)
		if (s.stream.buffers[i].state == FREE)
		{
			s.stream.buffers[i] = (Buffer){ ANNOUNCED, 0, base, size, priv };
			*id = (void *)(uintptr_t)(i + 1);
			return GC_ERR_SUCCESS;
		}
	return fail(GC_ERR_ERROR, "too many buffers");
}

int DSQueueBuffer(void *ds, uintptr_t id)
{
	REQUIRE(isStream(ds));
	if (!buffer(id))
		return fail(GC_ERR_INVALID_ID, "unknown buffer id");
	enqueue(buffer(id));
	deliver();
	return GC_ERR_SUCCESS;
}

int DSStartAcquisition(void *ds, int flags, uint64_t frames)
{
	REQUIRE(isStream(ds));
	s.stream.grabbing = 1;
	s.stream.remaining = frames;
	deliver();
	return GC_ERR_SUCCESS;
}

int DSStopAcquisition(void *ds, int flags)
{
	REQUIRE(isStream(ds));
	s.stream.grabbing = 0;
	return GC_ERR_SUCCESS;
}

int DSFlushQueue(void *ds, int queueType)
{
	REQUIRE(isStream(ds));
	if (queueType < ACQ_QUEUE_INPUT_TO_OUTPUT || queueType > ACQ_QUEUE_ALL_DISCARD)
		return fail(GC_ERR_INVALID_PARAMETER, "unknown queue type");
	for (uintptr_t id = 1; id <= MAX_BUFFERS; id++)
	{
		Buffer *b = buffer(id);
		if (!b)
			continue;
		if (queueType == ACQ_QUEUE_INPUT_TO_OUTPUT && b->state == INPUT)
			b->state = OUTPUT;
		else if ((queueType == ACQ_QUEUE_OUTPUT_DISCARD && b->state == OUTPUT) || queueType == ACQ_QUEUE_ALL_DISCARD)
			b->state = ANNOUNCED;
		else if (queueType == ACQ_QUEUE_ALL_TO_INPUT || (queueType == ACQ_QUEUE_UNQUEUED_TO_INPUT && b->state == ANNOUNCED))
			enqueue(b);
	}
	deliver();
	return GC_ERR_SUCCESS;
}

int DSGetStreamInfo(void *ds, uint32_t cmd, int *type, void *buf, uint32_t *size)
{
	uint64_t count[4] = { 0 };
	for (int i = 0; i < MAX_BUFFERS; i++)
		count[s.stream.buffers[i].state]++;
	Info info[] = { { T_NONE }, { T_BOOL8, 0, s.stream.grabbing }, { T_UINT64, 0, s.stream.frames },
		{ T_UINT64, 0, 0 }, { T_UINT64, 0, MAX_BUFFERS - count[FREE] }, { T_UINT64, 0, count[INPUT] },
		{ T_UINT64, 0, count[OUTPUT] }, { T_NONE }, { T_UINT64, 0, s.stream.frames }, { T_NONE },
		{ T_NONE }, { T_NONE }, { T_NONE }, { T_NONE }, { T_NONE }, { T_SIZET, 0, PAYLOAD } };
	REQUIRE(isStream(ds));
	return answer(info, COUNT(info), cmd, type, buf, size);
}

int DSGetBufferID(void *ds, uint32_t index, uint32_t *id)
{
	REQUIRE(isStream(ds));
	for (uint32_t i = 1; i <= MAX_BUFFERS; i++)
		if (buffer(i) && index-- == 0)
		{
			*id = i;
			return GC_ERR_SUCCESS;
		}
	return fail(GC_ERR_INVALID_ID, "no buffer at this index");
}

int DSGetBufferInfo(void *ds, uintptr_t id, uint32_t cmd, int *type, void *buf, uint32_t *size)
{
	REQUIRE(isStream(ds));
	Buffer *b = buffer(id);
	if (!b)
		return fail(GC_ERR_INVALID_ID, "unknown buffer id");
	Info info[] = { { T_PTR, 0, (uintptr_t)b->base }, { T_SIZET, 0, b->size }, { T_PTR, 0, (uintptr_t)b->priv },
		{ T_UINT64, 0, b->timestamp }, { T_UINT64, 0, b->number }, { T_BOOL8, 0, b->newData },
		{ T_BOOL8, 0, b->state == INPUT }, { T_INT32, 0, 1 }, { T_UINT32, 0, GVSP_PIX_MONO8 },
		{ T_SIZET, 0, WIDTH }, { T_SIZET, 0, HEIGHT }, { T_SIZET, 0, 0 }, { T_SIZET, 0, 0 },
		{ T_SIZET, 0, 0 }, { T_SIZET, 0, 0 }, { T_UINT64, 0, 0 }, { T_BOOL8, 0, 0 }, { T_BOOL8, 0, 0 } };
	return answer(info, COUNT(info), cmd, type, buf, size);
}

int DSRevokeBuffer(void *ds, uint32_t id, void **base, void **priv)
{
	REQUIRE(isStream(ds));
	Buffer *b = buffer(id);
	if (!b)
		return fail(GC_ERR_INVALID_ID, "unknown buffer id");
	*base = b->base;
	*priv = b->priv;
	b->state = FREE;
	return GC_ERR_SUCCESS;
}

/* ---- Events ---- */

static Event *source(void *src, int type)
{
	if (isStream(src) && type == EVENT_NEW_BUFFER)
		return &s.stream.event;
	if (isDevice(src) && type == EVENT_GEV_EVENT_CMD)
		return &s.device.event;
	return NULL;
}

int GCRegisterEvent(void *src, int type, void *osEvent, void **event)
{
	REQUIRE(isStream(src) || isDevice(src));
	Event *e = source(src, type);
	if (!e)
		return fail(GC_ERR_INVALID_ID, "event type not offered by this module");
	memset(e, 0, sizeof *e);
	e->open = 1;
	*event = e;
	return GC_ERR_SUCCESS;
}

int GCUnregisterEvent(void *src, int type)
{
	REQUIRE(isStream(src) || isDevice(src));
	Event *e = source(src, type);
	if (!e || !e->open)
		return fail(GC_ERR_INVALID_ID, "event not registered");
	e->open = 0;
	return GC_ERR_SUCCESS;
}

int GCGetEventData(void *event, void **data, uint32_t *size)
{
	REQUIRE(isEvent(event));
	Event *e = event;
	if (e->count == 0)
		return fail(GC_ERR_NO_DATA, "no event queued");
	*data = e->data[e->first];
	*size = e->length[e->first];
	e->first = (e->first + 1) % QUEUE;
	e->count--;
	return GC_ERR_SUCCESS;
}

int GCGetEventDataInfo(void *event, const uint8_t *in, uint32_t inSize, uint32_t id, int *type, void *buf, uint32_t *size)
{
	REQUIRE(isEvent(event));
	if (inSize < EVENT_SIZE || in[0] != 0x42)
		return fail(GC_ERR_INVALID_PARAMETER, "not a GigE Vision event message");
	if (id == EVENT_DATA_DEVICEDATA)
		return put(T_UNKNOWN, in + EVENT_SIZE, inSize - EVENT_SIZE, type, buf, size);
	Info info[] = { { T_UINT16, 0, bigEndian(in + 10, 2) }, { T_UINT16, 0, bigEndian(in + 12, 2) },
		{ T_UINT16, 0, bigEndian(in + 14, 2) }, { T_UINT64, 0, bigEndian(in + 16, 8) } };
	return answer(info, COUNT(info), id, type, buf, size);
}

int GCGetEventInfo(void *event, uint32_t cmd, int *type, void *buf, uint32_t *size)
{
	REQUIRE(isEvent(event));
	Event *e = event;
	Info info[] = { { T_UINT64, 0, e->count }, { T_UINT64, 0, e->fired } };
	return answer(info, COUNT(info), cmd, type, buf, size);
}

int GCEventFlush(void *event)
{
	REQUIRE(isEvent(event));
	((Event *)event)->count = 0;
	return GC_ERR_SUCCESS;
}
