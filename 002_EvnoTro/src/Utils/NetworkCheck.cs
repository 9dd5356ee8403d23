/*
 * Reports the device's current connection state from the Connectivity plugin.
 */
using Plugin.Connectivity;

namespace EvnoTro.Utils
{
    public static class NetworkCheck
    {
        public static bool IsInternet() => CrossConnectivity.Current.IsConnected;
    }
}
