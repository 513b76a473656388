// Stand-in for the decoding classes of the old C# port of ZXing (com.google.zxing): the members the
// app calls, each handing on to ZXing.Net.
using System;
using System.Collections.Generic;

namespace com.google.zxing.common
{
    public class HybridBinarizer
    {
        internal ZXing.Binarizer Binarizer { get; private set; }

        public HybridBinarizer(LuminanceSource source)
        {
            Binarizer = new ZXing.Common.HybridBinarizer(new LuminanceAdapter(source));
        }
    }
}

namespace com.google.zxing
{
    public class BinaryBitmap
    {
        internal ZXing.BinaryBitmap Bitmap { get; private set; }

        public BinaryBitmap(common.HybridBinarizer binarizer)
        {
            Bitmap = new ZXing.BinaryBitmap(binarizer.Binarizer);
        }
    }

    public class Result
    {
        public string Text { get; internal set; }
    }

    /// <summary>
    /// What decode throws when the image holds no code it can read.
    /// </summary>
    public class ReaderException : Exception
    {
        public ReaderException()
            : base("No barcode was found")
        {
        }
    }
}

namespace com.google.zxing.oned
{
    /// <summary>
    /// Reads the one-dimensional formats: EAN, UPC, Code 39, Code 128, ITF, ...
    /// </summary>
    public class MultiFormatOneDReader
    {
        readonly ZXing.OneD.MultiFormatOneDReader m_reader;

        public MultiFormatOneDReader(IDictionary<ZXing.DecodeHintType, object> hints)
        {
            m_reader = new ZXing.OneD.MultiFormatOneDReader(hints);
        }

        /// <summary>
        /// Throws ReaderException when there is no code to read.
        /// </summary>
        public Result decode(BinaryBitmap image)
        {
            var result = m_reader.decode(image.Bitmap);
            if (result == null)
            {
                throw new ReaderException();
            }
            return new Result { Text = result.Text };
        }
    }
}
