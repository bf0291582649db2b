// Stands in for Plugin.Permissions: the user's answer to every permission is Status, which a run or
// test sets (Granted unless told otherwise); requesting gives that answer.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions
{
	public static class CrossPermissions
	{
		public static PermissionsImplementation Current { get; } = new PermissionsImplementation();
	}

	public class PermissionsImplementation
	{
		public PermissionStatus Status { get; set; } = PermissionStatus.Granted;

		public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission) => Task.FromResult(Status);

		public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
		{
			var status = Status;
			return Task.FromResult(permissions.Distinct().ToDictionary(permission => permission, permission => status));
		}
	}
}

namespace Plugin.Permissions.Abstractions
{
	public enum Permission
	{
		Unknown,
		Location,
	}

	public enum PermissionStatus
	{
		Denied,
		Disabled,
		Granted,
		Restricted,
		Unknown,
	}
}
