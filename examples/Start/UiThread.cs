/*
 * Runs a function on the deployment's dispatcher and blocks the caller until it has run, returning
 * its result or rethrowing its failure wrapped; WaitWhile polls a condition the same way.
 */
using System;
using System.Threading;
using System.Windows;

namespace Start
{
    /// <summary>
    /// Runs the phone's part on the UI thread, as the pages do, and waits for it.
    /// </summary>
    public static class UiThread
    {
        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    try { result = func(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                // There is no timeout: if this is called from the UI thread itself, it waits on
                // work queued behind it and never returns.
                done.Wait();
            }
            if (error != null)
                throw new InvalidOperationException("Failed on the UI thread", error);
            return result;
        }

        public static void WaitWhile(Func<bool> condition)
        {
            var deadline = DateTime.UtcNow.AddSeconds(60);
            // Stops when the condition is false or after 60 seconds, without error either way.
            while (Run(condition) && DateTime.UtcNow < deadline)
            {
                Thread.Sleep(50);
            }
        }
    }
}
