/*
 * Scans a barcode, looks up matching products and hands the one the user picks back to the page
 * that opened this one. The found-code handler resets the controller and starts an async search,
 * and the completion handler fills Controller.Products. Tapping a list item stores the product in
 * the Task helper and goes back, where the caller takes it with Task.DetachResult.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using ToxicProducts.ProductSearch;
using GalroLin.Lib;
using GalroLin.Shared.Events;

namespace ToxicProducts
{
    public partial class ProductScannerPage : PhoneApplicationPage
    {
        public ProductScannerController Controller { get; set; }

        public ProductScannerPage()
        {
            InitializeComponent();

            // The controller is also the DataContext, so the markup binds to its Loading, Error,
            // EmptySearch and Products.
            DataContext = Controller = new ProductScannerController();
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Paired with Task.ToState in OnNavigatedFrom; the helper they move between pages is
            // the one that SetResult writes into and DetachResult reads.
            Task.GetState(this);
        }

        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            Task.ToState(this);
        }

        private void barCodeScannerControl1_FoundCode(object sender, BarcodeScannerFoundCodeEventArgs e)
        {
            // A report of the code already searched is ignored, so one search runs per distinct
            // code until a different code is seen.
            if (e.Code == Controller.LastCode)
                return;

            Controller.Error = false;
            Controller.EmptySearch = false;
            Controller.LastCode = e.Code;
            Controller.Products.Clear();
            Controller.Loading = true;

            var search = new SearchUpcCom();
            search.SearchComplete += new EventHandler<SearchCompleteEventArgs>(Search_SearchComplete);
            search.SearchAsync(e.Code);
        }

        void Search_SearchComplete(object sender, SearchCompleteEventArgs e)
        {
            Controller.Loading = false;

            if (e.Exception != null)
            {
                Controller.Error = true;
                return;
            }

            // Products are deduplicated by name, ignoring case: if the search returns "Soap" and
            // "SOAP", only the first one is kept.
            foreach (var product in e.Products)
            {
                if (Controller.Products.FirstOrDefault(x => x.Name.Equals(product.Name, StringComparison.OrdinalIgnoreCase)) == null)
                {
                    Controller.Products.Add(product);
                }
            }

            // EmptySearch becomes true only when a search succeeded with no results; on error the
            // method returns early and leaves it false, as the found-code handler set it.
            Controller.EmptySearch = (Controller.Products.Count == 0);
        }

        private void PageTitle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var listBox = ((ListBox)sender);
            var selectedItem = (ProductSearch.ScannedProductInfo)( listBox.SelectedItem );
            if (selectedItem == null)
                return;

            // Clearing the selection lets the same item be picked again, and the SelectionChanged
            // this raises stops at the null check above.
            listBox.SelectedItem = null;

            Task.CurrentHelper.SetResult(selectedItem);
            Helpers.GoBackIfPossible(this.NavigationService);
        }

        /// <summary>
        /// Navigation helper for this page: PageName gives its address, and m_product holds the
        /// picked product until the caller takes it.
        /// </summary>
        public class Task : PageNavigationHelper2<ProductScannerPage.Task>
        {
            private ScannedProductInfo m_product;

            public override string PageName
            {
                get { return "/ProductScannerPage.xaml"; }
            }

            public void SetResult(ScannedProductInfo product)
            {
                m_product = product;
            }

            /// <summary>
            /// Returns the picked product once and then clears it, so a second call returns null;
            /// it also returns null when there is no current helper.
            /// </summary>
            public static ScannedProductInfo DetachResult()
            {
                ScannedProductInfo product = null;
                if (CurrentHelper != null)
                {
                    product = CurrentHelper.m_product;
                    CurrentHelper.m_product = null;
                }
                return product;
            }
        }
    }
}
