using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Servers;

namespace Tests
{
    /// <summary>
    /// The servers' stand-ins, started once on a free loopback port.
    /// </summary>
    public static class StandInServers
    {
        static readonly Lazy<string> s_address = new Lazy<string>(() =>
        {
            var app = StandIns.Build(new[] { "--urls", "http://127.0.0.1:0" });
            app.StartAsync().Wait();
            return app.Urls.First();
        });

        public static string Address
        {
            get { return s_address.Value; }
        }
    }
}
