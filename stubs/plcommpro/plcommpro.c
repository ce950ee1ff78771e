/*
 * plcommpro stand-in: the panel SDK's native library is not on these machines. It exports the
 * five calls that Form1 imports and carries them to the device stand-in (stubs/device) over its
 * line protocol ("GET names", "SET name=value,..."). A call that fails returns a negative code,
 * which PullLastError then gives: -1 when there is no connection, else the device's code.
 */
#include <arpa/inet.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

static int last_error;

/* Copies the value of "name=" in "a=1,b=2" into out. */
static void field(const char *parameters, const char *name, char *out, size_t size)
{
	const char *start = strstr(parameters, name);
	size_t n = 0;
	if (start && start[strlen(name)] == '=')
		for (start += strlen(name) + 1; start[n] && start[n] != ',' && n < size - 1; n++)
			out[n] = start[n];
	out[n] = 0;
}

/* Sends "verb arg", puts the reply's text after "OK " into reply and returns 0, or the code. */
static int ask(void *h, const char *verb, const char *arg, char *reply, int size)
{
	char line[65536];
	int n = 0;
	char c;
	if (!h)
		return last_error = -1;
	dprintf(*(int *)h, "%s %s\n", verb, arg);
	while (recv(*(int *)h, &c, 1, 0) == 1 && c != '\n')
		if (n < (int)sizeof line - 1)
			line[n++] = c;
	line[n] = 0;
	if (strncmp(line, "OK", 2) != 0)
		return last_error = n > 4 ? atoi(line + 4) : -1;
	if (reply)
		snprintf(reply, size, "%s", n > 3 ? line + 3 : "");
	return 0;
}

void *Connect(const char *parameters)
{
	char ip[64], port[16];
	struct sockaddr_in address = { 0 };
	int fd = socket(AF_INET, SOCK_STREAM, 0);
	int *h;
	field(parameters, "ipaddress", ip, sizeof ip);
	field(parameters, "port", port, sizeof port);
	address.sin_family = AF_INET;
	address.sin_port = htons(atoi(port));
	if (inet_pton(AF_INET, ip, &address.sin_addr) != 1 || connect(fd, (struct sockaddr *)&address, sizeof address) != 0)
	{
		close(fd);
		last_error = -1;
		return NULL;
	}
	h = malloc(sizeof *h);
	*h = fd;
	return h;
}

void Disconnect(void *h)
{
	if (h)
		close(*(int *)h);
	free(h);
}

int PullLastError(void)
{
	return last_error;
}

int SetDeviceParam(void *h, const char *itemvalues)
{
	return ask(h, "SET", itemvalues, NULL, 0);
}

int GetDeviceParam(void *h, char *buffer, int buffersize, const char *items)
{
	return ask(h, "GET", items, buffer, buffersize);
}
