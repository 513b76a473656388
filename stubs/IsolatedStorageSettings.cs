// Stand-in for the phone's application settings store (System.IO.IsolatedStorage): a dictionary
// that lives as long as the process.
using System.Collections.Generic;

namespace System.IO.IsolatedStorage
{
    public class IsolatedStorageSettings : Dictionary<string, object>
    {
        static readonly IsolatedStorageSettings s_applicationSettings = new IsolatedStorageSettings();

        public static IsolatedStorageSettings ApplicationSettings
        {
            get { return s_applicationSettings; }
        }

        public void Save()
        {
        }
    }
}
