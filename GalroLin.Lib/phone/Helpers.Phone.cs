using System;
using System.Linq;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;

namespace GalroLin.Lib
{
	public static partial class Helpers
	{
		/// <summary>
		/// A navigation asked for while another one runs is dropped instead of throwing.
		/// </summary>
		public static void NavigateIfPossible(NavigationService navigationService, Uri uri)
		{
			try
			{
				navigationService.Navigate(uri);
			}
			catch (InvalidOperationException)
			{
			}
		}

		public static void GoBackIfPossible(NavigationService navigationService)
		{
			if (navigationService.CanGoBack)
			{
				navigationService.GoBack();
			}
		}

		/// <summary>
		/// Removes the buttons and menu items with this text from the application bar.
		/// </summary>
		public static void RemoveByText(IApplicationBar applicationBar, string text)
		{
			foreach (var button in applicationBar.Buttons.OfType<IApplicationBarMenuItem>().Where(x => x.Text == text).ToList())
			{
				applicationBar.Buttons.Remove(button);
			}
			foreach (var item in applicationBar.MenuItems.OfType<IApplicationBarMenuItem>().Where(x => x.Text == text).ToList())
			{
				applicationBar.MenuItems.Remove(item);
			}
		}
	}
}
