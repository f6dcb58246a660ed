/* Stand-in helper for the serial line to the instrument stand-in (written for this project), loaded with
 * LD_PRELOAD. Mono's SerialPort.Open sets the modem lines (TIOCMGET/TIOCMSET), which a pseudo-terminal refuses
 * with ENOTTY; this ioctl passes every call on to the real one and answers only those refused modem-line calls
 * with success (TIOCMGET: no lines set). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list ap;
	va_start(ap, request);
	void *arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	int r = real_ioctl(fd, request, arg);
	if (r == -1 && (errno == ENOTTY || errno == EINVAL)
		&& (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
	{
		if (request == TIOCMGET && arg)
			*(int *)arg = 0;
		return 0;
	}
	return r;
}
