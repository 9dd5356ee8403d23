// Stands in for Plugin.Connectivity's CrossConnectivity: the phone is online.
namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity
    {
        bool IsConnected { get; }
    }
}

namespace Plugin.Connectivity
{
    using Plugin.Connectivity.Abstractions;

    public static class CrossConnectivity
    {
        public static IConnectivity Current { get; } = new Online();

        sealed class Online : IConnectivity
        {
            /// <summary>
            /// Always true, unlike the real plugin's live network check.
            /// </summary>
            public bool IsConnected => true;
        }
    }
}
