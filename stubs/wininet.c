/* Stand-in for Windows' wininet.dll: InternetGetConnectedState, which Internet.cs calls.
   Built as libwininet.so into the program's folder; Mono loads it for "wininet.dll".
   Connected when a network interface other than loopback is up (flag LAN), else offline. */
#include <stddef.h>
#include <ifaddrs.h>
#include <net/if.h>

#define INTERNET_CONNECTION_LAN 0x2
#define INTERNET_CONNECTION_OFFLINE 0x20

int InternetGetConnectedState(int *lpdwFlags, int dwReserved)
{
    struct ifaddrs *pAddrs, *pAddr;
    int bConnected = 0;
    (void)dwReserved;
    if (getifaddrs(&pAddrs) == 0) {
        for (pAddr = pAddrs; pAddr != NULL; pAddr = pAddr->ifa_next) {
            if ((pAddr->ifa_flags & IFF_UP) && (pAddr->ifa_flags & IFF_RUNNING) && !(pAddr->ifa_flags & IFF_LOOPBACK)) {
                bConnected = 1;
            }
        }
        freeifaddrs(pAddrs);
    }
    if (lpdwFlags != NULL) {
        *lpdwFlags = bConnected ? INTERNET_CONNECTION_LAN : INTERNET_CONNECTION_OFFLINE;
    }
    return bConnected;
}
