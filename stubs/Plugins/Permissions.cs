// Stands in for Plugin.Permissions (CrossPermissions, Abstractions.Permission/PermissionStatus): every permission is granted.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission { Unknown, Camera, Location, Photos, Storage }

    public enum PermissionStatus { Denied, Granted, Unknown }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);
        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);
    }
}

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static IPermissions Current { get; } = new GrantedPermissions();

        sealed class GrantedPermissions : IPermissions
        {
            /// <summary>
            /// Always Granted; the real plugin asks Android for the current state.
            /// </summary>
            public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission) => Task.FromResult(PermissionStatus.Granted);

            /// <summary>
            /// Grants everything without the system prompt the real plugin shows.
            /// </summary>
            public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions) =>
                Task.FromResult(permissions.Distinct().ToDictionary(p => p, p => PermissionStatus.Granted));
        }
    }
}
