using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;

namespace GalroLin.Lib
{
	public enum WebCacheBehavior
	{
		/// <summary>
		/// A page downloaded before is answered from the cache.
		/// </summary>
		UseCache,
		/// <summary>
		/// The page is downloaded again and the cache refreshed.
		/// </summary>
		ReloadCache,
	}

	public class DownloadResultEventArgs : EventArgs
	{
		/// <summary>
		/// The page's text; null when Exception says why there is none.
		/// </summary>
		public string Result { get; set; }
		public Exception Exception { get; set; }
	}

	/// <summary>
	/// Downloads pages as text, keeping each in a cache shared by all clients.
	/// </summary>
	public class CachedWebClient
	{
		static readonly HttpClient s_http = new HttpClient();
		static readonly Dictionary<Uri, string> s_cache = new Dictionary<Uri, string>();

		readonly bool m_completeOnUiThread;

		/// <summary>
		/// With completeOnUiThread, DownloadComplete is raised on the UI thread; otherwise on a
		/// worker thread.
		/// </summary>
		public CachedWebClient(bool completeOnUiThread)
		{
			m_completeOnUiThread = completeOnUiThread;
		}

		public string UserAgent { get; set; }

		public WebCacheBehavior Behavior { get; set; }

		public event EventHandler<DownloadResultEventArgs> DownloadComplete;

		public void DownloadStringAsync(Uri uri)
		{
			Task.Run(async () =>
			{
				var args = new DownloadResultEventArgs();
				try
				{
					args.Result = await DownloadStringWithCache(uri);
				}
				catch (Exception e)
				{
					args.Exception = e;
				}

				if (m_completeOnUiThread)
				{
					Deployment.Current.Dispatcher.BeginInvoke(() => FireDownloadComplete(args));
				}
				else
				{
					FireDownloadComplete(args);
				}
			});
		}

		async Task<string> DownloadStringWithCache(Uri uri)
		{
			string page;
			lock (s_cache)
			{
				if (Behavior != WebCacheBehavior.ReloadCache && s_cache.TryGetValue(uri, out page))
				{
					return page;
				}
			}

			using (var request = new HttpRequestMessage(HttpMethod.Get, uri))
			{
				if (!string.IsNullOrEmpty(UserAgent))
				{
					request.Headers.TryAddWithoutValidation("User-Agent", UserAgent);
				}
				using (var response = await s_http.SendAsync(request))
				{
					response.EnsureSuccessStatusCode();
					page = await response.Content.ReadAsStringAsync();
				}
			}

			lock (s_cache)
			{
				s_cache[uri] = page;
			}
			return page;
		}

		void FireDownloadComplete(DownloadResultEventArgs args)
		{
			var handler = DownloadComplete;
			if (handler != null)
				handler(this, args);
		}
	}
}
