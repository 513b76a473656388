/*
 * Small helpers: joins a site-relative link to a source URI, applies the configured user agent to
 * a web client, and starts the buy and rate actions, with rating also recorded in the config.
 */
using System;
using GalroLin.Lib;

namespace ToxicProducts
{
    public static class Utils
    {
        public static string ResolveUri(string source, string uri)
        {
            string resolve = uri;
            // A path such as "/results?page=2" gets the source's scheme, host and any non-default
            // port put in front of it, while the source's own path and query are dropped; any
            // other value is returned unchanged.
            if (uri.StartsWith("/"))
            {
                var sourceUri = new Uri(source);
                resolve = sourceUri.GetComponents(UriComponents.SchemeAndServer, UriFormat.UriEscaped);
                resolve = resolve + uri;
            }
            return resolve;
        }

        public static void SetConfigUserAgent(this CachedWebClient client)
        {
            // An empty or missing setting leaves the client's own user agent in place.
            if (!string.IsNullOrEmpty(ConfigBase<Config>.Current.UserAgent))
            {
                client.UserAgent = ConfigBase<Config>.Current.UserAgent;
            }
        }

        internal static void Buy()
        {
            Helpers.BuyApp();
        }

        internal static void Rate()
        {
            // Rated is set before the rating action starts.
            ConfigBase<Config>.Current.Rated = true;
            Helpers.RateApp();
        }
    }
}
