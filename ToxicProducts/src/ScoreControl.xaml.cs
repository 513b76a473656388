/*
 * Shows a titled score as an animated graph. Title, Score and AnimationDelay are dependency
 * properties. The Title and Score change callbacks forward to instance methods that update the
 * text block or restart the storyboard. AnimationDelay has no callback, so a new delay takes
 * effect only at the next score change.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace ToxicProducts
{
    public partial class ScoreControl : UserControl
    {
        /// <summary>
        /// The Score default of 0.0 does not run ScoreChanged, so nothing animates until a score is
        /// assigned.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(String), typeof(ScoreControl), new PropertyMetadata(null, TitleChanged));
        public static readonly DependencyProperty ScoreProperty = DependencyProperty.Register("Score", typeof(double), typeof(ScoreControl), new PropertyMetadata(0.0, ScoreChanged));
        public static readonly DependencyProperty AnimationDelayProperty = DependencyProperty.Register("AnimationDelay", typeof(TimeSpan), typeof(ScoreControl), new PropertyMetadata(TimeSpan.FromSeconds(0.0)));

        public ScoreControl()
        {
            InitializeComponent();
        }

        public TimeSpan AnimationDelay
        {
            get
            {
                return (TimeSpan)GetValue(AnimationDelayProperty);
            }
            set
            {
                SetValue(AnimationDelayProperty, value);
            }
        }

        public double Score
        {
            get
            {
                return (double)GetValue(ScoreProperty);
            }
            set
            {
                // The clamp to the range 0 to 1 applies only through this setter. Bindings and
                // styles set the dependency property directly and skip it, so ScoreChanged also
                // clamps the target it computes from below.
                SetValue(ScoreProperty, Math.Min(Math.Max(value, 0.0), 1.0));
            }
        }

        public string Title
        {
            get
            {
                return (string)GetValue(TitleProperty);
            }
            set
            {
                SetValue(TitleProperty, value);
            }
        }

        private static void ScoreChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            ScoreControl scoreControl = (ScoreControl)obj;
            scoreControl.ScoreChanged();
        }

        private static void TitleChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            ScoreControl scoreControl = (ScoreControl)obj;
            scoreControl.TitleChanged();
        }

        private void TitleChanged()
        {
            this.titleTextblock.Text = this.Title;
        }

        private void ScoreChanged()
        {
            // Stops a running storyboard so that the new timing and target apply from the start.
            if (this.animateGraphStoryboard.GetCurrentState() != ClockState.Stopped)
            {
                this.animateGraphStoryboard.Stop();
            }

            this.graphAnimation.BeginTime = this.AnimationDelay;
            // The duration is twice the score in seconds, with at least one second. A score of 0.3
            // gives 1 s and a score of 0.8 gives 1.6 s.
            this.graphAnimation.Duration = TimeSpan.FromSeconds(Math.Max(2 * this.Score, 1));
            // A score of 0.8 gives a target of 0.2. Any score below 0.05 gives 0.95, so a minimum
            // amount always shows.
            this.graphAnimation.To = 1 - Math.Max(this.Score, 0.05);

            this.animateGraphStoryboard.Begin();
        }
    }
}
