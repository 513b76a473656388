// Stand-in for Silverlight's System.Windows.MessageBox: records what it showed and answers what the
// caller set, OK by default.
using System.Collections.Generic;

namespace System.Windows
{
    public enum MessageBoxButton
    {
        OK,
        OKCancel
    }

    public enum MessageBoxResult
    {
        None,
        OK,
        Cancel
    }

    public static class MessageBox
    {
        static readonly List<string> s_shown = new List<string>();

        /// <summary>
        /// What the user answers to the next boxes.
        /// </summary>
        public static MessageBoxResult Answer = MessageBoxResult.OK;

        public static IList<string> Shown
        {
            get { return s_shown; }
        }

        public static MessageBoxResult Show(string messageBoxText)
        {
            return Show(messageBoxText, "", MessageBoxButton.OK);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            lock (s_shown)
            {
                s_shown.Add(messageBoxText);
            }
            Console.WriteLine("[message box] " + messageBoxText);
            return button == MessageBoxButton.OK ? MessageBoxResult.OK : Answer;
        }
    }
}
