/*
 * Code-behind for a user control whose constructor only loads its markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace ToxicProducts
{
    public partial class LegendControl : UserControl
    {
        public LegendControl()
        {
            InitializeComponent();
        }
    }
}
