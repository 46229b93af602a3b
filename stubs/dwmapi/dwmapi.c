/* Stand-in for Windows' dwmapi.dll (Desktop Window Manager) for Mono on Linux, built as
 * libdwmapi.so beside the program. It answers "composition off", so the form keeps its own drop
 * shadow; the other two exports do nothing. On Windows the system's dwmapi.dll takes its place. */

int DwmIsCompositionEnabled(int *pfEnabled)
{
    *pfEnabled = 0;
    return 0;
}

int DwmExtendFrameIntoClientArea(void *hWnd, void *pMarInset)
{
    return 0;
}

int DwmSetWindowAttribute(void *hwnd, int attr, int *attrValue, int attrSize)
{
    return 0;
}
