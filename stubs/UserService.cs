// Stand-in for the sign-in service: the current user and the roles come from the settings
// UserName, UserRoles and DepartmentRoles (comma lists). Tests may set them.
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace KDC.Persistence.Common
{
    public class User
    {
        public string Name { get; set; }
        public List<string> Roles { get; set; }

        public bool HasRole(string role)
        {
            return Roles.Contains(role);
        }
    }

    public static class CommonUserService
    {
        public static User Current { get; set; } = new User { Name = ConfigurationManager.AppSettings["UserName"], Roles = Setting("UserRoles") };

        public static bool HasSuperAdmin { get { return Current.HasRole("SuperAdmin"); } }
        public static bool HasRN { get { return Current.HasRole("RN"); } }
        public static bool CanEditMSRF { get { return Current.HasRole("MSRF"); } }

        internal static List<string> Setting(string name)
        {
            return (ConfigurationManager.AppSettings[name] ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
        }
    }
}

namespace KDC.Persistence.Facade.Common
{
    public static class RemoteUserService
    {
        public static List<string> DepartmentRoles { get; set; } = KDC.Persistence.Common.CommonUserService.Setting("DepartmentRoles");

        public static bool HasDepartmentRole(string role)
        {
            return DepartmentRoles.Contains(role);
        }
    }
}
