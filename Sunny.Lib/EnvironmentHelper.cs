using System;

namespace Sunny.Lib
{
    /// <summary>
    /// Where the running program lies, and environment variables in configured paths.
    /// </summary>
    public class EnvironmentHelper
    {
        /// <summary>
        /// Folder of the running program.
        /// </summary>
        public static string CurrentExecuteDir
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// Replaces each %NAME% with the value of that environment variable.
        /// </summary>
        public static string ExpandEnvironmentVariables(string value)
        {
            return Environment.ExpandEnvironmentVariables(value);
        }
    }
}
