using System;

namespace GalroLin.Lib
{
	/// <summary>
	/// Something the app asks the user now and then, such as to rate it.
	/// </summary>
	public class Nag
	{
		/// <summary>
		/// Shows the nag if it is due and says whether it showed.
		/// </summary>
		public Func<bool> DoNag { get; set; }
	}
}
