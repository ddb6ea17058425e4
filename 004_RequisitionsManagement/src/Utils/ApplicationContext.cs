using RequisitionsManagement.Utils.Security;

namespace RequisitionsManagement.Utils
{
    /// <summary>
    /// What the look-ups read of the application: its settings and the positions' user management.
    /// </summary>
    public static class ApplicationContext
    {
        public static GlobalSetting GlobalSettings
        {
            get { return new GlobalSetting(string.Empty); }
        }

        public static UserManagement UserManagementProvider
        {
            get { return new UserManagement(); }
        }
    }
}
