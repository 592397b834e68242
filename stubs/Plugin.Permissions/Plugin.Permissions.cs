// Stand-in for the Plugin.Permissions package (not served by NuGet here): the stand-in phone's
// permissions. The phone grants storage, so checks and requests for it answer Granted.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission { Storage }

    public enum PermissionStatus { Unknown, Denied, Granted }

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
        public static IPermissions Current { get; } = new PhonePermissions();
    }

    internal class PhonePermissions : IPermissions
    {
        static PermissionStatus StatusOf(Permission permission)
        {
            return permission == Permission.Storage ? PermissionStatus.Granted : PermissionStatus.Denied;
        }

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            return Task.FromResult(StatusOf(permission));
        }

        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            // Answers at once with no prompt, unlike the real plugin, which asks the operating
            // system and may show its permission dialog.
            return Task.FromResult(permissions.Distinct().ToDictionary(p => p, StatusOf));
        }
    }
}
