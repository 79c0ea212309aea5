/*
 * Resolves absolute folder and file paths under Settings.WorkingDirectory and builds the JSON
 * serializer options. The two directory properties create their folder whenever it is missing, so
 * a caller always gets back a folder that exists.
 */
using System.IO;
using System.Text.Json;
using Settings = CyreLio.Base.Settings;

namespace CyreLio.Translation
{
    public class Globals
    {
        /// <summary>
        /// Builds the path again on every read and creates the folder if needed, so deleting the
        /// folder at runtime is harmless.
        /// </summary>
        internal static string LogsDirectory
        {
            get
            {
                string path = Path.GetFullPath(Path.Combine(Settings.WorkingDirectory, "logs"));

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                return path;
            }
        }

        internal static string OrganizationsDirectory
        {
            get
            {
                string path = Path.GetFullPath(Path.Combine(Settings.WorkingDirectory, "organizations"));

                if (!Directory.Exists(path))
                { 
                    Directory.CreateDirectory(path);
                }

                return path;
            }
        }

        /// <summary>
        /// Unlike the folder properties, this path is neither made absolute nor checked for
        /// existence.
        /// </summary>
        internal static string ProxyFile => Path.Combine(Settings.WorkingDirectory, "proxy.json");

        /// <summary>
        /// Returns a new options object on every access, so a caller that changes one instance does
        /// not affect other callers.
        /// </summary>
        internal static JsonSerializerOptions JsonSerializerOptions
        {
            get
            {
                return new JsonSerializerOptions
                {
                    WriteIndented = true,
                    PropertyNameCaseInsensitive = true,
                    IgnoreNullValues = true,
                    AllowTrailingCommas = true,
                    ReadCommentHandling = JsonCommentHandling.Skip
                };
            }
        }
    }
}
