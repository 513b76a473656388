/*
 * Small static helpers: store licence and marketplace tasks, flag tests, URL formatting, crash
 * saving, and dictionary and reader extensions. Most are a single platform or framework call. URL
 * formatting goes through the nested UrlFormatter, which string.Format obtains as an
 * ICustomFormatter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using GalroLin.Shared.Common;
using Microsoft.Phone.Marketplace;
using Microsoft.Phone.Tasks;

namespace GalroLin.Lib
{
	public static partial class Helpers
	{
		/// <summary>
		/// The store's licence for this app.
		/// </summary>
		public static bool IsTrial
		{
			get { return new LicenseInformation().IsTrial(); }
		}

		public static bool IsFlagOn(this ServerOverrideFlags flags, ServerOverrideFlags flag)
		{
			// True only when every bit of flag is set: with flags 6, flag 2 gives true and flag 10
			// gives false. A zero flag is always true.
			return (flags & flag) == flag;
		}

		public static AssemblyName GetAssemblyName(Assembly assembly)
		{
			return new AssemblyName(assembly.FullName);
		}

		public static string FormatUrlEncoded(string format, string value)
		{
			return FormatUrlStringWithFormatter(format, value);
		}

		/// <summary>
		/// Fills {0} with the value; a {0:ue} placeholder URL-encodes it.
		/// </summary>
		public static string FormatUrlStringWithFormatter(string format, string value)
		{
			// For example, "q={0:ue}" with "a b" gives "q=a%20b", while "q={0}" gives "q=a b".
			return string.Format(new UrlFormatter(), format, value);
		}

		public static string Join(string separator, IEnumerable<string> values)
		{
			return string.Join(separator, values);
		}

		public static void BuyApp()
		{
			new MarketplaceDetailTask().Show();
		}

		public static void RateApp()
		{
			new MarketplaceReviewTask().Show();
		}

		public static void OpenBrowser(string url)
		{
			new WebBrowserTask { Uri = new Uri(url, UriKind.RelativeOrAbsolute) }.Show();
		}

		public static void SendEmail(string to, string subject)
		{
			new EmailComposeTask { To = to, Subject = subject }.Show();
		}

		/// <summary>
		/// Keeps the crash in the settings, where it outlives the process.
		/// </summary>
		public static void SaveExceptionOnCrash(Exception exception)
		{
			ConfigInfra.Set("LastCrash", exception.ToString());
		}

		public static IEnumerable<string> GetLines(this TextReader reader)
		{
			string line;
			// Lines come lazily, so the reader must stay open until enumeration ends.
			while ((line = reader.ReadLine()) != null)
			{
				yield return line;
			}
		}

		public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
		{
			TValue value;
			return dictionary.TryGetValue(key, out value) ? value : defaultValue;
		}

		/// <summary>
		/// The value under key when it is a TResult, else the default.
		/// </summary>
		public static TResult GetValueOrDefaultTyped<TKey, TValue, TResult>(this IDictionary<TKey, TValue> dictionary, TKey key, TResult defaultValue)
		{
			TValue value;
			// The is test also fails for a null value, so a key mapped to null gives the default.
			// The cast through object lets a TValue become a TResult.
			if (dictionary.TryGetValue(key, out value) && value is TResult)
			{
				return (TResult)(object)value;
			}
			return defaultValue;
		}

		class UrlFormatter : IFormatProvider, ICustomFormatter
		{
			public object GetFormat(Type formatType)
			{
				// Returning this routes every placeholder through Format below.
				return formatType == typeof(ICustomFormatter) ? this : null;
			}

			public string Format(string format, object arg, IFormatProvider formatProvider)
			{
				var text = Convert.ToString(arg);
				// Only "ue" encodes; any other format, such as N2, is ignored and the plain text
				// is used.
				return format == "ue" ? Uri.EscapeDataString(text) : text;
			}
		}
	}
}
