using Sunny.Lib;
using System.IO;

namespace Sunny.Tools
{
    /// <summary>
    /// Path of the web tool configuration, resolved once relative to the running executable.
    /// </summary>
    public class Const
    {
        /// <summary>
        /// the absolute path of config file.
        /// </summary>
        public static string WebToolConfigFileFullPath = Path.Combine(EnvironmentHelper.CurrentExecuteDir, ConfigurationHelper.GetAppSettingsConfigrationByName("WebToolXml"));
    }
}
