using System.Collections.Generic;

namespace GalroLin.Lib
{
	/// <summary>
	/// Runs the nags: once one has shown, no other shows while the app runs.
	/// </summary>
	public class NagManager
	{
		static readonly NagManager s_current = new NagManager();

		public static NagManager Current
		{
			get { return s_current; }
		}

		public IEnumerable<Nag> Nags { get; set; }

		public int ShownCount { get; private set; }

		public void Run()
		{
			if (ShownCount > 0 || Nags == null)
			{
				return;
			}
			foreach (var nag in Nags)
			{
				if (nag.DoNag != null && nag.DoNag())
				{
					ShownCount++;
					return;
				}
			}
		}
	}
}
