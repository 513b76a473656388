using System;
using System.Threading;
using System.Windows;

namespace GalroLin.Lib
{
	/// <summary>
	/// Runs actions later, on the UI thread.
	/// </summary>
	public class Scheduler
	{
		public void ScheduleAction(TimeSpan delay, Action action)
		{
			Timer timer = null;
			timer = new Timer(state =>
			{
				timer.Dispose();
				Deployment.Current.Dispatcher.BeginInvoke(action);
			}, null, Timeout.Infinite, Timeout.Infinite);
			timer.Change(delay, Timeout.InfiniteTimeSpan);
		}
	}
}
