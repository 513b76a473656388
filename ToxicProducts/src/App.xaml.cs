using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using GalroLin.Lib;
using GalroLin.Lib.Proxies.GalroLinService;
using System.Diagnostics;
using GalroLin.Shared.Common;
using Microsoft.Phone.Info;

namespace ToxicProducts
{
    public partial class App : Application
    {
        public Nag ReviewNag { get; set; }
        public Scheduler Scheduler { get; set; }

        /// <summary>
        /// Provides easy access to the root frame of the Phone Application.
        /// </summary>
        /// <returns>The root frame of the Phone Application.</returns>
        public PhoneApplicationFrame RootFrame { get; private set; }

        public App()
        {
            // Global handler for uncaught exceptions.
            UnhandledException += Application_UnhandledException;

            InitializeComponent();

            InitializePhoneApplication();

            ReviewNag = new Nag();
            Scheduler = new Scheduler();
        }

        public static new App Current
        {
            get { return (App)Application.Current; }
        }

        // Code to execute when the application is launching (eg, from Start)
        // This code will not execute when the application is reactivated
        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
            var hs = Services.CreateGalroLinService();

            var message2Args = new GetMessageParameters()
            {
                AppInstanceId = Config.Current.InstallId,
                ProductId = "TO",
                Version = Config.Current.Version,
                IsTrial = Helpers.IsTrial,
            };
            // Both requests share one service client, and their results arrive independently, in
            // either order.
            hs.GetMessage2Completed += new EventHandler<GetMessage2CompletedEventArgs>(Service_GetMessage2Completed);

            hs.GetMessage2Async(message2Args);
			
			var voteInfoArgs = new VoteInfoParameter()
			{
				ProductId = ProductId.TO,
				Version = Config.Current.Version
			};
			
			hs.GetVoteInfoCompleted += new EventHandler<GetVoteInfoCompletedEventArgs>(Service_GetVoteInfoCompleted);
			hs.GetVoteInfoAsync(voteInfoArgs);
        }

		private void Service_GetVoteInfoCompleted(object sender, GetVoteInfoCompletedEventArgs e)
		{
			// Failed or empty replies leave the poll count untouched.
			if ((e.Error == null) && e.Result != null)
			{
				if (e.Result.ProductVoteInfo != null)
                {
                    // A poll with an id other than the last one voted on resets the poll count to
                    // 1, so the poll is offered again.
                    if (e.Result.ProductVoteInfo.Id != Config.Current.LastVoteId)
                    {
                    	Config.Current.PollCount = 1;
                    }
				}
			}
		}

        private void Service_GetMessage2Completed(object sender, GetMessage2CompletedEventArgs e)
        {
            if ((e.Error == null) && (e.Result != null))
            {
            	// Server config is applied before the flags are compared, and the comparison uses
            	// the stored flags, so the old value must be read before it is overwritten below.
            	Config.Current.UpdateFromServer(e.Result.ConfigProperties);
            	
			    var newServerOverrideFlags = (ServerOverrideFlags)(e.Result.ServerOverrideFlags);
			    var trialEnabled = Helpers.IsFlagOn(newServerOverrideFlags, ServerOverrideFlags.TrialEnabled);
			    var wasTrialEnabled = Helpers.IsFlagOn(Config.Current.ServerOverrideFlags, ServerOverrideFlags.TrialEnabled);
			    // The message appears on any change of the trial flag, whether it turns on or off;
			    // after the first reply it shows again only when the server flips the flag.
			    if (trialEnabled != wasTrialEnabled)
			    {
			    	MessageBox.Show("congratulations! the app will now behave as if you purchased it. you must have been good!");
			    }
			    
			    // Stored so the next launch compares against this value.
			    Config.Current.ServerOverrideFlags = newServerOverrideFlags;
            }
        }

        // Code to execute when the application is activated (brought to foreground)
        // This code will not execute when the application is first launched
        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
            // Lets bound views refresh their trial state on return, since a purchase may have
            // happened while the app was in the background.
            Config.Current.NotifyIsTrial();
        }

        // Code to execute when the application is deactivated (sent to background)
        // This code will not execute when the application is closing
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {

        }

        // Code to execute when the application is closing (eg, user hit Back)
        // This code will not execute when the application is deactivated
        private void Application_Closing(object sender, ClosingEventArgs e)
        {

        }

        // Code to execute if a navigation fails
        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                // A navigation has failed; break into the debugger
                System.Diagnostics.Debugger.Break();
            }
        }

        #region Phone application initialization

        // Avoid double-initialization
        private bool phoneApplicationInitialized = false;

        /// <summary>
        /// Always returns false, so every unhandled exception is treated as a crash.
        /// </summary>
        bool IgnoreException(Exception ex)
        {
            var ignore = false;
            return ignore;
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            e.Handled = IgnoreException(e.ExceptionObject);

            if (System.Diagnostics.Debugger.IsAttached)
            {
                // An unhandled exception has occurred; break into the debugger
                if (!e.Handled)
                    System.Diagnostics.Debugger.Break();
            }
            // The exception is saved only when it was not handled, and the app then goes on to
            // terminate.
            if (!e.Handled)
            {
                Helpers.SaveExceptionOnCrash(e.ExceptionObject);
            }
        }

        // Do not add any additional code to this method
        private void InitializePhoneApplication()
        {
            if (phoneApplicationInitialized)
                return;

            // Create the frame but don't set it as RootVisual yet; this allows the splash
            // screen to remain active until the application is ready to render.
            RootFrame = new PhoneApplicationFrame();
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            // Handle navigation failures
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            phoneApplicationInitialized = true;
        }

        // Do not add any additional code to this method
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // Set the root visual to allow the application to render
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            // Remove this handler since it is no longer needed
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }

        #endregion
    }
}
