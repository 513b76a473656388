// Stand-ins for the phone's launchers (Microsoft.Phone.Tasks): each records that it was shown.
using System;
using System.Collections.Generic;

namespace Microsoft.Phone.Tasks
{
    public abstract class LauncherTask
    {
        static readonly List<LauncherTask> s_shown = new List<LauncherTask>();

        public static IList<LauncherTask> Shown
        {
            get { return s_shown; }
        }

        /// <summary>
        /// On the phone, Show opens the launcher; this stub only appends the task to Shown.
        /// </summary>
        public void Show()
        {
            lock (s_shown)
            {
                s_shown.Add(this);
            }
        }
    }

    public class MarketplaceDetailTask : LauncherTask
    {
    }

    public class MarketplaceReviewTask : LauncherTask
    {
    }

    public class WebBrowserTask : LauncherTask
    {
        public Uri Uri { get; set; }
    }

    public class EmailComposeTask : LauncherTask
    {
        public string To { get; set; }
        public string Subject { get; set; }
    }
}
