using System.Configuration;

namespace OOSCommon
{
    /// <summary>
    /// Values read from the application's config file.
    /// </summary>
    public class ConfigAndVarsAgent
    {
        /// <summary>
        /// The log root folder, from appSettings "LogPath".
        /// </summary>
        public static string LogPath
        {
            get
            {
                return ConfigurationManager.AppSettings["LogPath"];
            }
        }
    }
}
