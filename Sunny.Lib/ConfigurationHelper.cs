using System.Configuration;

namespace Sunny.Lib
{
    /// <summary>
    /// Reads values from the program's configuration file.
    /// </summary>
    public class ConfigurationHelper
    {
        /// <summary>
        /// The appSettings value of that name, null where it is missing.
        /// </summary>
        public static string GetAppSettingsConfigrationByName(string name)
        {
            return ConfigurationManager.AppSettings[name];
        }
    }
}
