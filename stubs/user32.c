/* STAND-IN for the Windows calls that Mono lacks (user32.dll and winmm.dll). The build compiles
   this file on Linux into the program's folder as libuser32.so and libwinmm.so, which Mono loads
   for the program's DllImports. HideCaret, SendMessage and PlaySound do nothing and report
   success; PostMessage cannot reach Mono's windows and reports that it did not post. */
#include <stdint.h>

int HideCaret(void *hWnd) { return 1; }

intptr_t SendMessage(void *hWnd, int msg, intptr_t wParam, intptr_t lParam) { return 1; }

int PlaySound(const char *sound, void *module, int flags) { return 1; }

void *PostMessage(void *hWnd, int msg, intptr_t wParam, intptr_t lParam) { return 0; }

/* Registered window messages lie in 0xC000..0xFFFF; the same name gives the same number. */
int RegisterWindowMessage(const char *name)
{
	unsigned int hash = 5381;
	while (*name)
		hash = hash * 33 + (unsigned char)*name++;
	return 0xC000 + (int)(hash % 0x4000);
}
