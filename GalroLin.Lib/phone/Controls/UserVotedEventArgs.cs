using System;

namespace GalroLin.Lib.Controls
{
	/// <summary>
	/// The poll the user has just voted in.
	/// </summary>
	public class UserVotedEventArgs : EventArgs
	{
		public int VoteId { get; set; }
	}
}
