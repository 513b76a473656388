/*
 * One-way binding converter that maps an integer toxicity to one of three images. Values of 7 or
 * more pick ToxicVery, 3 to 6 pick ToxicMild, and anything lower, including negative values, picks
 * ToxicLow. For example, 5 gives ToxicMild. Non-integer values, such as null, give null and so
 * show no image. ConvertBack throws because no reverse mapping exists.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using ToxicProducts.ViewModel;

namespace ToxicProducts
{
    public class ToxicityToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object img = null;

            if (value is int)
            {
                int toxicity = (int)value;

                if (toxicity >= 7)
                {
                    img = new BitmapImage(new Uri("/Images/ToxicVery.png", UriKind.Relative));
                }
                else if (toxicity >= 3)
                {
                    img = new BitmapImage(new Uri("/Images/ToxicMild.png", UriKind.Relative));
                }
                else
                {
                    img = new BitmapImage(new Uri("/Images/ToxicLow.png", UriKind.Relative));
                }
            }

            return img;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
