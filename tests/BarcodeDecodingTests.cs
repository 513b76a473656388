/*
 * Draws synthetic 640 by 480 preview buffers and decodes them through the same binarizer and
 * one-dimensional reader chain the scanner uses: a drawn EAN-13 must decode, and a blank frame
 * must throw.
 */
using com.google.zxing;
using com.google.zxing.common;
using com.google.zxing.oned;
using ToxicProducts;
using Xunit;

namespace Tests
{
    public class BarcodeDecodingTests
    {
        const int Width = 640, Height = 480;

        /// <summary>
        /// As BarCodeScannerControl.TryFindBarcode joins them.
        /// </summary>
        static Result Decode(PhotoCameraLuminanceSource luminance)
        {
            var binarizer = new HybridBinarizer(luminance);
            var bitmap = new BinaryBitmap(binarizer);
            return new MultiFormatOneDReader(null).decode(bitmap);
        }

        [Fact]
        public void AnEan13AcrossThePreviewDecodes()
        {
            var modules = new ZXing.OneD.EAN13Writer().encode("5901234123457");
            var luminance = new PhotoCameraLuminanceSource(Width, Height);
            // The bars run down the buffer, so each row crosses them all.
            for (int x = 0; x < Width; x++)
            {
                // There is a 40-pixel white margin, then three pixels per module: x 40 to 42 is
                // module 0, and x 43 begins module 1.
                int module = (x - 40) / 3;
                // The x >= 40 test is needed because integer division truncates toward zero, so x
                // 38 and 39 would also give module 0.
                bool black = x >= 40 && module < modules.Length && modules[module];
                for (int y = 0; y < Height; y++)
                    luminance.PreviewBufferY[y * Width + x] = black ? (byte)20 : (byte)230;
            }

            Assert.Equal("5901234123457", Decode(luminance).Text);
        }

        [Fact]
        public void ABlankBufferThrows()
        {
            var luminance = new PhotoCameraLuminanceSource(Width, Height);
            // A uniform light frame has no bars to find.
            for (int i = 0; i < luminance.PreviewBufferY.Length; i++)
                luminance.PreviewBufferY[i] = 230;

            Assert.Throws<ReaderException>(() => Decode(luminance));
        }
    }
}
