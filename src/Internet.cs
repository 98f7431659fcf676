/*
 * Asks the Windows WinINet library whether the machine reports a connection; the state flags it
 * writes are dropped and only the boolean is returned.
 */
using System.Runtime.InteropServices;

namespace Galviren
{
    public class Internet
    {
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState", CharSet = CharSet.Auto)]
        private extern static bool InternetGetConnectedState(ref ConnectionState lpdwFlags, int dwReserved);
        public static bool IsConnectedToInternet()
        {
            ConnectionState state = (ConnectionState)0;
            return InternetGetConnectedState(ref state, 0);
        }
    }
}
