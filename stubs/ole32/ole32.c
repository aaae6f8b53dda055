/*
 * Stand-in for ole32.dll, which can't be had on Linux: only CoRegisterMessageFilter, the one
 * function the toolbox installer calls. Built as libole32.so beside the program, where Mono
 * finds it for "ole32.dll".
 */
#include <stddef.h>

typedef unsigned int (*AddRefMethod)(void *self);

static void *kept_filter;

/* Keeps the new filter (after an AddRef, slot 1 of the IUnknown vtable) and hands the one kept
   before back through oldFilter; that reference passes to the caller. */
int CoRegisterMessageFilter(void *newFilter, void **oldFilter)
{
    if (newFilter != NULL)
        ((AddRefMethod *)*(void **)newFilter)[1](newFilter);
    if (oldFilter != NULL)
        *oldFilter = kept_filter;
    kept_filter = newFilter;
    return 0;
}
