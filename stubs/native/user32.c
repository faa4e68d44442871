/* Stand-in for SetWindowPos from the Windows DLL user32.dll, which Linux lacks (007's FrmUpdate calls it
   through [DllImport("user32.dll")] to keep the update window on top). Built by 007's YFBook.csproj into
   libuser32.so beside YFBook.exe. It does nothing and reports success. */
int SetWindowPos(void *hWnd, void *hWndInsertAfter, int x, int y, int cx, int cy, unsigned int flags)
{
    (void)hWnd; (void)hWndInsertAfter; (void)x; (void)y; (void)cx; (void)cy; (void)flags;
    return 1;
}
