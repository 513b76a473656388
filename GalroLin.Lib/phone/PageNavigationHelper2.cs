using System;
using Microsoft.Phone.Controls;

namespace GalroLin.Lib
{
	/// <summary>
	/// What one page is opened with: a page's Task derives from this, is filled by the caller and
	/// shown; the page reads it back with GetState, also after the app was tombstoned, since
	/// ToState keeps it in the page's State.
	/// </summary>
	public abstract class PageNavigationHelper2<T> where T : PageNavigationHelper2<T>
	{
		const string StateKey = "PageNavigationHelper2";

		/// <summary>
		/// The page's address, such as "/ProductPage.xaml".
		/// </summary>
		public abstract string PageName { get; }

		/// <summary>
		/// The task of the page last shown.
		/// </summary>
		public static T CurrentHelper { get; private set; }

		public void Show(PhoneApplicationPage page)
		{
			CurrentHelper = (T)this;
			Helpers.NavigateIfPossible(page.NavigationService, new Uri(PageName, UriKind.Relative));
		}

		public static T GetState(PhoneApplicationPage page)
		{
			if (CurrentHelper == null)
			{
				CurrentHelper = page.State.GetValueOrDefaultTyped(StateKey, (T)null);
			}
			return CurrentHelper;
		}

		public static void ToState(PhoneApplicationPage page)
		{
			page.State[StateKey] = CurrentHelper;
		}
	}
}
