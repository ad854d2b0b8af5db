/*
 * Stand-in for the native half of GenApi, the C++ library that the GenICam.GenApi wrapper
 * calls through NativeMethods. Built by the build with gcc into libGenApi.so. It holds only
 * what the wrapper calls: an event adapter that keeps the last message handed to it, the
 * event port delete and the node vector assignment. CreateEventAdapter and GetDelivered are
 * the host's part, for tests and the example.
 */
#include <stdlib.h>
#include <string.h>

typedef struct {
	unsigned char *message;
	int length;
	int count;
} EventAdapter;

typedef struct {
	void **nodes;
	size_t count;
} NodePointerVector;

EventAdapter *CreateEventAdapter(void)
{
	return calloc(1, sizeof(EventAdapter));
}

/* Keeps a copy of the message and counts the messages delivered. */
void DeliverMessage(EventAdapter *adapter, const unsigned char *message, int length)
{
	free(adapter->message);
	adapter->message = malloc(length > 0 ? length : 1);
	memcpy(adapter->message, message, length);
	adapter->length = length;
	adapter->count++;
}

/* Copies up to *length bytes of the last message, sets *length to its length and returns
   how many messages were delivered. */
int GetDelivered(EventAdapter *adapter, unsigned char *buffer, int *length)
{
	memcpy(buffer, adapter->message, *length < adapter->length ? *length : adapter->length);
	*length = adapter->length;
	return adapter->count;
}

/* Bit 0 of flags asks for the port's memory to be freed, as a deleting destructor does. */
void DeleteEventPort(void *port, unsigned int flags)
{
	if (flags & 1)
		free(port);
}

void AssignNodeVector(NodePointerVector *a, const NodePointerVector *b)
{
	a->nodes = realloc(a->nodes, (b->count ? b->count : 1) * sizeof(void *));
	memcpy(a->nodes, b->nodes, b->count * sizeof(void *));
	a->count = b->count;
}
