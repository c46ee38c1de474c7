/*
 * Stand-in for the Windows Input Method Manager (imm32.dll) that 009's OcxForm and OcxShapeForm call through
 * P/Invoke to switch the IME of a focused Cell sheet to half-width. It plays a machine with no Windows IME:
 * a window has no input context (ImmGetContext and ImmCreateContext give none), a missing context is never
 * open and has no conversion status, and nothing can be set on it or sent to it.
 * Mono finds it through the dllmap in 009's app.config ("imm32.dll" -> libimm32.so).
 */
#include <stdint.h>

typedef int32_t BOOL;

void *ImmGetContext(void *hwnd) { return 0; }
void *ImmCreateContext(void) { return 0; }
BOOL ImmGetOpenStatus(void *himc) { return 0; }
BOOL ImmSetOpenStatus(void *himc, BOOL open) { return 0; }
BOOL ImmGetConversionStatus(void *himc, int32_t *conversion, int32_t *sentence) { return 0; }
BOOL ImmSetConversionStatus(void *himc, int32_t conversion, int32_t sentence) { return 0; }
BOOL ImmSimulateHotKey(void *hwnd, int32_t hotkey) { return 0; }
