/*
 * Holds a grid of strings as observable column names and observable rows, and NewRow appends one
 * row. Neither collection is created here, so Rows must be assigned before NewRow is called.
 */
using Microsoft.Phone.Controls;
using GalroLin.Lib;
using GalroLin.Shared.Common;

namespace ToxicProducts
{
    public class DataTable
    {
        public System.Collections.ObjectModel.ObservableCollection<string> Columns { get; set; }
        public System.Collections.ObjectModel.ObservableCollection<string[]> Rows { get; set; }
        public void NewRow( string[] row )
        {
            this.Rows.Add( row );
        }
    }
}
