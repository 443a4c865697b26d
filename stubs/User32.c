/* Stand-in for Windows' User32 under Mono: each window's system menu, held as its count of items. */
#define WINDOWS 64
#define DEFAULT_ITEMS 7 /* Restore, Move, Size, Minimize, Maximize, separator, Close */

static void *windows[WINDOWS];
static int counts[WINDOWS];

void *GetSystemMenu(void *hWnd, int bRevert)
{
    int i = 0;
    while (i < WINDOWS && windows[i] && windows[i] != hWnd)
        i++;
    if (i == WINDOWS)
        return 0;
    if (!windows[i] || bRevert)
        counts[i] = DEFAULT_ITEMS;
    windows[i] = hWnd;
    return bRevert ? 0 : &counts[i];
}

int GetMenuItemCount(int *hMenu) { return *hMenu; }

int RemoveMenu(int *hMenu, int nPosition, int wFlags)
{
    if (nPosition < 0 || nPosition >= *hMenu)
        return 0;
    (*hMenu)--;
    return 1;
}

int DrawMenuBar(void *hWnd) { return 1; }
