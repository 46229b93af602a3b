/* Stand-in for Windows' shell32.dll SHGetSpecialFolderPath for Mono on Linux, built as
 * libshell32.so beside the program. It writes the system folder, taken from the environment
 * variable HNCA_SYSTEM_DIR ("/usr/lib" when unset), whatever folder is asked for. The declaration
 * has no CharSet, so Mono passes the StringBuilder as a UTF-8 char buffer of its capacity and the
 * bools as 4-byte ints. On Windows the system's shell32.dll takes its place. */
#include <stdlib.h>
#include <string.h>

int SHGetSpecialFolderPath(void *hwndOwner, char *lpszPath, int nFolder, int fCreate)
{
    const char *dir = getenv("HNCA_SYSTEM_DIR");
    if (dir == NULL)
        dir = "/usr/lib";
    strncpy(lpszPath, dir, 259);
    lpszPath[259] = '\0';
    return 1;
}
