using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace GalroLin.Lib
{
	/// <summary>
	/// True, or a number above 0, is Visible; with the parameter "not" the other way round.
	/// </summary>
	public class VisibilityConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			bool visible = value is bool ? (bool)value : value != null && System.Convert.ToDouble(value, culture) > 0;
			if ((parameter as string) == "not")
			{
				visible = !visible;
			}
			return visible ? Visibility.Visible : Visibility.Collapsed;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
