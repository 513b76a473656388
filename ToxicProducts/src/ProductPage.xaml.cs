/*
 * Displays one product's details. The product arrives as a Task navigation state that carries the
 * ProductInfo. OnNavigatedTo makes a ProductInfoController the DataContext unless the existing
 * controller already holds loaded details. OnNavigatedFrom stores the state for forward
 * navigation, and the app bar is hidden in trial mode.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using HtmlAgilityPack;
using GalroLin.Lib;
using GalroLin.Lib.Events;
using GalroLin.Lib.HapHelper;
using ToxicProducts.ViewModel;
using GalroLin.Shared.Events;

namespace ToxicProducts
{
    public partial class ProductPage : PhoneApplicationPage
    {
        public ProductPage()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            Task task = PageNavigationHelper2<Task>.GetState(this);

            // The null check comes first, so Controller is never cast from a null DataContext. A
            // controller without details is replaced, and the new controller's first ProductInfo
            // read starts a fresh download.
            if (DataContext == null || Controller.ProductInfo.ProductDetails == null)
            {
                this.DataContext = new ProductInfoController(task.ProductInfo);
            }
            this.ApplicationBar.IsVisible = !ConfigBase<Config>.Current.IsTrial;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            // State is stored only when leaving by a non-back navigation; going back discards it.
            if (e.NavigationMode !=  NavigationMode.Back)
            {
                PageNavigationHelper2<Task>.ToState(this);
            }
        }

        public ProductInfoController Controller
        {
            get
            {
                return (ProductInfoController)DataContext;
            }
        }
        
        /// <summary>
        /// Navigation state for this page: PageName names the target page and ProductInfo is the
        /// product to show.
        /// </summary>
        public class Task : PageNavigationHelper2<Task>
        {
            override public string PageName
            {
                get { return "/ProductPage.xaml"; }
            }
            public ViewModel.ProductInfo ProductInfo { get; set; }
        }

        private void browse_Click(object sender, EventArgs e)
        {
            Helpers.OpenBrowser(Controller.ProductInfo.ProductUri);
        }

        private void buy_Click(object sender, RoutedEventArgs e)
        {
            // Logs the Buy event with the value 2 before starting the purchase.
            EventManager.Current.AddEvent((EventId)Events.Buy, 2);
            Utils.Buy();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Helpers.NavigateIfPossible(this.NavigationService, new Uri("/PollPage.xaml", UriKind.Relative));
        }
    }
}
