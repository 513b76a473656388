using com.google.zxing;
using Microsoft.Phone.Controls;
using System.Windows.Controls;
using Microsoft.Devices;

namespace ToxicProducts
{
    /// <summary>
    /// This is a LuminanceSource implementation for YUV formatted grayscale image data.
    /// </summary>
    public class PhotoCameraLuminanceSource : LuminanceSource
    {
        public byte[] PreviewBufferY { get; private set; }

        public PhotoCameraLuminanceSource(int width, int height)
            : base(width, height)
        {
            // Holds one luma byte per pixel, row-major, width times height bytes.
            PreviewBufferY = new byte[width * height];
        }

        public override sbyte[] Matrix
        {
            // Reinterprets the byte array as sbyte through object without copying, so values above
            // 127 read as negative.
            get { return (sbyte[])(object)PreviewBufferY; }
        }

        public override sbyte[] getRow(int y, sbyte[] row)
        {
            if (row == null || row.Length < Width)
            {
                row = new sbyte[Width];
            }

            // Copies row y of the row-major buffer into row.
            for (int x = 0; x < Width; x++)
                row[x] = (sbyte)PreviewBufferY[y * Width + x];
            return row;
        }
    }
}
