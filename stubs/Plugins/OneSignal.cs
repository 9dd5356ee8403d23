// Stands in for OneSignal's Xamarin SDK (Com.OneSignal, Com.OneSignal.Abstractions): hands out the player id this phone got at start.
using System;
using Com.OneSignal.Abstractions;

namespace Com.OneSignal.Abstractions
{
    public delegate void IdsAvailableCallback(string playerID, string pushToken);

    public interface IOneSignal
    {
        void IdsAvailable(IdsAvailableCallback idsAvailable);
    }
}

namespace Com.OneSignal
{
    public static class OneSignal
    {
        public static IOneSignal Current { get; } = new Device();

        sealed class Device : IOneSignal
        {
            readonly string playerId = Guid.NewGuid().ToString();

            public void IdsAvailable(IdsAvailableCallback idsAvailable) => idsAvailable(playerId, null);
        }
    }
}
