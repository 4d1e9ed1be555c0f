namespace Welririx.Core
{
    using System;
    using System.Linq;
    using Welririx.Core.Business;

    /// <summary>
    /// The server application: its settings, and the components it makes by moniker.
    /// </summary>
    public static class ServerApplication
    {
        /// <summary>
        /// The system settings.
        /// </summary>
        public static SysConfig SysConfig { get; } = new SysConfig();

        /// <summary>
        /// Makes the component whose class has the moniker as its full name, for the given user;
        /// null when no loaded class has that name.
        /// </summary>
        public static IComponent NewComponent(string moniker, UserInfo userInfo)
        {
            IComponent component = null;
            Type type = AppDomain.CurrentDomain.GetAssemblies()
                .Select(assembly => assembly.GetType(moniker, false))
                .FirstOrDefault(found => found != null);
            if (type != null)
            {
                component = (IComponent)Activator.CreateInstance(type);
                component.UserInfo = userInfo;
            }
            return component;
        }
    }
}
