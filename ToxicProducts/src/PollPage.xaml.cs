/*
 * Sets up the voting control from the shared config (install id, version, product and last vote
 * id) and starts voting once the page has loaded. When the user votes, the vote id is stored back
 * in the config and PollCount is reset to zero.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using GalroLin.Lib;
using GalroLin.Lib.Controls;
using GalroLin.Shared.Events;

namespace ToxicProducts
{
    public partial class PollPage : PhoneApplicationPage
    {
        public PollPage()
        {
            InitializeComponent();
            votingControl.InstallId = ConfigBase<Config>.Current.InstallId;
            votingControl.Version = ConfigBase<Config>.Current.Version;
            votingControl.ProductId = ProductId.ToxicProducts;
            votingControl.LastVoteId = ConfigBase<Config>.Current.LastVoteId;

            this.Loaded += new RoutedEventHandler(PollPage_Loaded);

        }

        void PollPage_Loaded(object sender, RoutedEventArgs e)
        {
            votingControl.StartVotingProcess();
        }

        private void votingControl_UserVoted(object sender, UserVotedEventArgs e)
        {
            ConfigBase<Config>.Current.LastVoteId = e.VoteId;
            ConfigBase<Config>.Current.PollCount = 0;
        }
    }
}
