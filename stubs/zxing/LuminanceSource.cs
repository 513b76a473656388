// Stand-in for com.google.zxing.LuminanceSource of the old C# port of ZXing that the scanner was
// written against: the members the app calls. The decoding is ZXing.Net's; LuminanceAdapter hands
// an app's source on to it.
namespace com.google.zxing
{
    public abstract class LuminanceSource
    {
        protected LuminanceSource(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }

        /// <summary>
        /// The whole image, one luminance a pixel, row by row.
        /// </summary>
        public abstract sbyte[] Matrix { get; }

        public abstract sbyte[] getRow(int y, sbyte[] row);
    }

    /// <summary>
    /// Shows an app's LuminanceSource to ZXing.Net.
    /// </summary>
    internal class LuminanceAdapter : ZXing.LuminanceSource
    {
        readonly LuminanceSource m_source;

        public LuminanceAdapter(LuminanceSource source)
            : base(source.Width, source.Height)
        {
            m_source = source;
        }

        public override byte[] Matrix
        {
            get { return ToBytes(m_source.Matrix); }
        }

        public override byte[] getRow(int y, byte[] row)
        {
            return ToBytes(m_source.getRow(y, null));
        }

        static byte[] ToBytes(sbyte[] values)
        {
            var bytes = new byte[values.Length];
            System.Buffer.BlockCopy(values, 0, bytes, 0, values.Length);
            return bytes;
        }
    }
}
