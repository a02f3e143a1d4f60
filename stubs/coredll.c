/* Stand-in for Windows CE's coredll.dll, the device library that hosts this program; it is not
 * rebuilt here. It exports only the two calls that frmMain makes: each window's long values are
 * kept in memory, so GetWindowLong returns what SetWindowLong last stored for that window and
 * index (0 before any). Built to libcoredll.so beside the exe, where Mono looks for coredll.dll. */
#include <stdint.h>
#include <stdlib.h>

struct window_long
{
   intptr_t hWnd;
   int index;
   int value;
   struct window_long *next;
};

static struct window_long *window_longs;

static struct window_long *find(intptr_t hWnd, int index)
{
   struct window_long *w;
   for (w = window_longs; w != NULL; w = w->next)
      if (w->hWnd == hWnd && w->index == index)
         return w;
   return NULL;
}

int GetWindowLong(intptr_t hWnd, int index)
{
   struct window_long *w = find(hWnd, index);
   return w != NULL ? w->value : 0;
}

intptr_t SetWindowLong(intptr_t hWnd, int index, int value)
{
   struct window_long *w = find(hWnd, index);
   int previous;
   if (w == NULL)
   {
      w = calloc(1, sizeof *w);
      w->hWnd = hWnd;
      w->index = index;
      w->next = window_longs;
      window_longs = w;
   }
   previous = w->value;
   w->value = value;
   return previous;
}
