// Stand-in, phone build only: com.google.zxing.RGBLuminanceSource of the old C# port of ZXing, the
// luminance of a WriteableBitmap's pixels for the decoding that ZXing.Net does.
using System;
using System.Windows.Media.Imaging;

namespace com.google.zxing
{
    public class RGBLuminanceSource : LuminanceSource
    {
        readonly sbyte[] m_luminances;

        public RGBLuminanceSource(WriteableBitmap bitmap, int width, int height)
            : base(width, height)
        {
            m_luminances = new sbyte[width * height];
            for (int i = 0; i < m_luminances.Length; i++)
            {
                int pixel = bitmap.Pixels[i];
                int r = (pixel >> 16) & 0xff, g = (pixel >> 8) & 0xff, b = pixel & 0xff;
                m_luminances[i] = (sbyte)((r + 2 * g + b) / 4);
            }
        }

        public override sbyte[] Matrix
        {
            get { return m_luminances; }
        }

        public override sbyte[] getRow(int y, sbyte[] row)
        {
            if (row == null || row.Length < Width)
            {
                row = new sbyte[Width];
            }
            Array.Copy(m_luminances, y * Width, row, 0, Width);
            return row;
        }
    }
}
