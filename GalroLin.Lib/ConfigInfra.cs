using System.IO.IsolatedStorage;

namespace GalroLin.Lib
{
	/// <summary>
	/// Reads and writes settings in the phone's application settings store.
	/// </summary>
	public static class ConfigInfra
	{
		/// <summary>
		/// A stored value always wins over the default.
		/// </summary>
		public static T GetWithDefault<T>(string key, T defaultValue)
		{
			object value;
			if (IsolatedStorageSettings.ApplicationSettings.TryGetValue(key, out value))
			{
				return (T)value;
			}
			return defaultValue;
		}

		public static void Set(string key, object value)
		{
			IsolatedStorageSettings.ApplicationSettings[key] = value;
			IsolatedStorageSettings.ApplicationSettings.Save();
		}
	}
}
