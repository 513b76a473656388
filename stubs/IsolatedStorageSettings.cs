// Stand-in for the phone's application settings store (System.IO.IsolatedStorage): a dictionary that
// Save() keeps in a file beside the program, as the phone keeps it in the app's isolated storage.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.IO.IsolatedStorage
{
    public class IsolatedStorageSettings : Dictionary<string, object>
    {
        static readonly string s_path = Path.Combine(AppContext.BaseDirectory, "IsolatedStorage", "ApplicationSettings.txt");
        static readonly IsolatedStorageSettings s_applicationSettings = Load();

        public static IsolatedStorageSettings ApplicationSettings
        {
            get { return s_applicationSettings; }
        }

        /// <summary>
        /// One line a setting: key, type and value (tabs, line breaks and backslashes escaped),
        /// separated by tabs.
        /// </summary>
        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(s_path));
            File.WriteAllLines(s_path, this.Where(x => x.Value != null).Select(x => string.Join("\t", x.Key,
                x.Value.GetType().AssemblyQualifiedName, Escape(Convert.ToString(x.Value, CultureInfo.InvariantCulture)))));
        }

        static string Escape(string value)
        {
            return value.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        static IsolatedStorageSettings Load()
        {
            var settings = new IsolatedStorageSettings();
            if (File.Exists(s_path))
            {
                foreach (var parts in File.ReadAllLines(s_path).Select(x => x.Split('\t')))
                {
                    var type = Type.GetType(parts[1]);
                    settings[parts[0]] = type.IsEnum ? Enum.Parse(type, Regex.Unescape(parts[2])) : Convert.ChangeType(Regex.Unescape(parts[2]), type, CultureInfo.InvariantCulture);
                }
            }
            return settings;
        }
    }
}
