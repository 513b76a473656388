/*
 * Loads the current poll asynchronously and sends the chosen answer as the vote.
 * StartVotingProcess wires both completion handlers on a new client. Picking an answer sends the
 * vote, and a successful vote raises UserVoted.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using GalroLin.Lib.Proxies.GalroLinService;

namespace GalroLin.Lib.Controls
{
	/// <summary>
	/// Shows the current poll of the maker's service and sends the user's vote. The page sets who
	/// votes (InstallId, Version, ProductId) and the poll voted in last, then calls
	/// StartVotingProcess.
	/// </summary>
	public partial class VotingControl : UserControl
	{
		private GalroLinServiceClient m_client;
		/// <summary>
		/// Set only by a successful load; until then answer selections are ignored.
		/// </summary>
		private ProductVoteInfo m_poll;

		public event EventHandler<UserVotedEventArgs> UserVoted;

		public VotingControl()
		{
			InitializeComponent();
		}

		public string InstallId { get; set; }
		public string Version { get; set; }
		public ProductId ProductId { get; set; }
		public int LastVoteId { get; set; }

		public void StartVotingProcess()
		{
			statusText.Text = "loading the poll...";
			m_client = Services.CreateGalroLinService();
			m_client.GetVoteInfoCompleted += Client_GetVoteInfoCompleted;
			m_client.VoteCompleted += Client_VoteCompleted;
			m_client.GetVoteInfoAsync(new VoteInfoParameter { ProductId = ProductId, Version = Version });
		}

		private void Client_GetVoteInfoCompleted(object sender, GetVoteInfoCompletedEventArgs e)
		{
			// An error, an empty result and a missing poll all show the same message.
			if (e.Error != null || e.Result == null || e.Result.ProductVoteInfo == null)
			{
				statusText.Text = "There is no poll right now.";
				return;
			}

			m_poll = e.Result.ProductVoteInfo;
			// A match means this install already voted, so the answers are never shown.
			if (m_poll.Id == LastVoteId)
			{
				statusText.Text = "Thank you, you have voted in this poll.";
				return;
			}

			statusText.Text = "";
			questionText.Text = m_poll.Question;
			answersList.ItemsSource = m_poll.Answers;
		}

		private void answersList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (m_poll == null || answersList.SelectedIndex < 0)
				return;

			// Disabling the list blocks a second vote while this one is pending.
			answersList.IsEnabled = false;
			// Answer is the list position, so picking the third answer sends 2.
			m_client.VoteAsync(new VoteParameter { AppInstanceId = InstallId, ProductId = ProductId, VoteId = m_poll.Id, Answer = answersList.SelectedIndex });
		}

		private void Client_VoteCompleted(object sender, AsyncCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				statusText.Text = "Your vote could not be sent. Please try again later.";
				// Clearing to -1 lets the same answer be picked again; the guard skips this
				// change.
				answersList.SelectedIndex = -1;
				answersList.IsEnabled = true;
				return;
			}

			statusText.Text = "Thank you for voting!";
			answersList.Visibility = Visibility.Collapsed;
			var handler = UserVoted;
			if (handler != null)
				handler(this, new UserVotedEventArgs { VoteId = m_poll.Id });
		}
	}
}
