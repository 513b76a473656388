using System;
using System.Collections.Generic;
using System.ComponentModel;
using GalroLin.Lib.Proxies.GalroLinService;

namespace GalroLin.Lib
{
	/// <summary>
	/// Base of an app's settings: one instance, change notification, the defaults of the
	/// [ServerConfigProperty] attributes, and what identifies this install to the maker's service.
	/// </summary>
	public abstract class ConfigBase<T> : INotifyPropertyChanged where T : ConfigBase<T>, new()
	{
		/// <summary>
		/// The storage key of the install id; the app's InstallId property reads the same key.
		/// </summary>
		const string InstallIdKey = "InstallId";

		static T s_current;
		static readonly object s_lock = new object();

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// A fresh install gets its id here, once.
		/// </summary>
		public static T Current
		{
			get
			{
				lock (s_lock)
				{
					if (s_current == null)
					{
						s_current = new T();
						if (string.IsNullOrEmpty(s_current.GetInstallId()))
						{
							ConfigInfra.Set(InstallIdKey, Guid.NewGuid().ToString("N"));
						}
					}
					return s_current;
				}
			}
		}

		public string Version
		{
			get { return GetVersion(); }
		}

		/// <summary>
		/// A short code the user can quote to support; the start of the install id.
		/// </summary>
		public string SupportCode
		{
			get { return GetInstallId().Substring(0, 8).ToUpperInvariant(); }
		}

		protected abstract string GetInstallId();

		protected abstract ProductId GetProductId();

		protected abstract string GetVersion();

		/// <summary>
		/// The default of the [ServerConfigProperty] on the property of T with this name.
		/// </summary>
		protected string ValueFromServerAttribute(string propertyName)
		{
			var property = typeof(T).GetProperty(propertyName);
			var attribute = (ServerConfigPropertyAttribute)Attribute.GetCustomAttribute(property, typeof(ServerConfigPropertyAttribute));
			return attribute.DefaultValue;
		}

		/// <summary>
		/// Each property whose [ServerConfigProperty] name the server sent is set through the
		/// property, so the value lands under the property's own storage key.
		/// </summary>
		public void UpdateFromServer(IEnumerable<ConfigProperty> configProperties)
		{
			if (configProperties == null)
			{
				return;
			}
			foreach (var configProperty in configProperties)
			{
				foreach (var property in typeof(T).GetProperties())
				{
					var attribute = (ServerConfigPropertyAttribute)Attribute.GetCustomAttribute(property, typeof(ServerConfigPropertyAttribute));
					if (attribute != null && attribute.Name == configProperty.Name)
					{
						property.SetValue(this, configProperty.Value, null);
					}
				}
			}
		}

		protected void NotifyPropertyChanged(string propertyName)
		{
			var handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
