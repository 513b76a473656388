/*
 * Carries the decoded barcode text from a scanner's found-code event to handlers such as
 * ProductScannerPage.
 */
using System;
using GalroLin.Lib;

namespace ToxicProducts
{
    public class BarcodeScannerFoundCodeEventArgs : EventArgs
    {
        public string Code { get; set; }
        public BarcodeScannerFoundCodeEventArgs()
            : base()
        {

        }
    }
}
