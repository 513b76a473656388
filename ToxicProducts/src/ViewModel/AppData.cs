/*
 * View-model class with only an empty parameterless constructor, so it holds no state and creating
 * it does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Net.NetworkInformation;
using GalroLin.Lib;
using GalroLin.Shared.Common;
using HtmlAgilityPack;
using GalroLin.Lib.Events;
using GalroLin.Lib.HapHelper;
using GalroLin.Shared.Events;
using GalroLin.Lib.Proxies.GalroLinService;

namespace ToxicProducts.ViewModel
{
	public class AppData
	{
		public AppData()
		{
			
		}
	}
}
