// Stands in for Plugin.Geolocator's CrossGeolocator: the phone's location service is on.
namespace Plugin.Geolocator.Abstractions
{
    public interface IGeolocator
    {
        bool IsGeolocationEnabled { get; }
    }
}

namespace Plugin.Geolocator
{
    using Plugin.Geolocator.Abstractions;

    public static class CrossGeolocator
    {
        public static IGeolocator Current { get; } = new Locator();

        sealed class Locator : IGeolocator
        {
            public bool IsGeolocationEnabled => true;
        }
    }
}
