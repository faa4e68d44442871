/* Stand-in for InternetGetConnectedState from the Windows DLL wininet.dll, which Linux lacks (007's
   FrmMain and FrmSplash call it through [DllImport("wininet")]). Built by 007's YFBook.csproj into
   libwininet.so beside YFBook.exe. It answers whether a network interface other than loopback is up. */
#include <stddef.h>
#include <ifaddrs.h>
#include <net/if.h>

int InternetGetConnectedState(int *connectionDescription, int reservedValue)
{
    struct ifaddrs *interfaces, *item;
    int connected = 0;
    (void)reservedValue;
    if (connectionDescription)
        *connectionDescription = 0;
    if (getifaddrs(&interfaces) != 0)
        return 0;
    for (item = interfaces; item != NULL; item = item->ifa_next)
    {
        if ((item->ifa_flags & IFF_UP) && (item->ifa_flags & IFF_RUNNING) && !(item->ifa_flags & IFF_LOOPBACK))
            connected = 1;
    }
    freeifaddrs(interfaces);
    return connected;
}
