/*
 * Stand-in for the Windows user interface library user32.dll where 009's DragListBox calls ShowWindow through
 * P/Invoke to show, without activating it, the picture of the dragged item and the drop marker (two small forms)
 * while an item is dragged between lists. Under Mono a window handle belongs to Mono's own window system, which a
 * native library can't reach: this plays a desktop on which ShowWindow shows nothing. The call answers that the
 * window was not visible before (FALSE), so the forms stay hidden and the drag and drop itself goes on as usual.
 * Mono finds it through the dllmap in 009's app.config ("user32.dll" -> libuser32.so).
 */
#include <stdint.h>

typedef int32_t BOOL;

BOOL ShowWindow(void *hwnd, int32_t cmdShow) { return 0; }
