/*
 * Shows a live camera preview and looks for one-dimensional barcodes in it, raising FoundCode on
 * the UI thread with the decoded text. Loaded creates the camera and a timer. Camera
 * initialization sizes the luminance buffer to the preview and creates the reader, then starts the
 * timer. Every 250 ms a tick refocuses the camera when needed and attempts a decode, and each
 * completed autofocus triggers one more attempt. ScanImage decodes a still image with the same
 * reader, so it only succeeds once the camera has initialized.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Microsoft.Devices;
using com.google.zxing;
using com.google.zxing.oned;

namespace ToxicProducts
{
	public partial class BarCodeScannerControl : UserControl
	{
		public event EventHandler<BarcodeScannerFoundCodeEventArgs> FoundCode;

		public static readonly DependencyProperty ScanForBarcodesProperty =
			DependencyProperty.Register("ScanForBarcodes", typeof(bool), typeof(BarCodeScannerControl), new PropertyMetadata(true, ScanForBarcodesChanged));

		public bool ScanForBarcodes
		{
			get
			{
			    return (bool) GetValue(ScanForBarcodesProperty);
			}
			set
			{
			    SetValue(ScanForBarcodesProperty, value);
			}
		}

		private DispatcherTimer m_timer;
		private PhotoCameraLuminanceSource m_luminance;
		private MultiFormatOneDReader m_reader;
		private PhotoCamera m_camera;
		private DateTime m_lastAutoFocus;
		/// <summary>
		/// Mirrors ScanForBarcodes in a plain field so callbacks that are not on the UI thread can
		/// read it without going through GetValue.
		/// </summary>
		private bool m_threadAccessibleScanBarcode;

		public BarCodeScannerControl()
		{
			// Required to initialize variables
			InitializeComponent();
			m_timer = new DispatcherTimer();
			m_timer.Interval = TimeSpan.FromMilliseconds(250);
			m_timer.Tick += Timer_Tick;
			Loaded += BarCodeScannerControl_Loaded;
			Unloaded += BarCodeScannerControl_Unloaded;
			// The change callback runs only when the value changes, so the default of true has to
			// be copied here.
			m_threadAccessibleScanBarcode = ScanForBarcodes;
		}

		public void ScanImage(Uri uri)
		{
		    var image = new WriteableBitmap(new BitmapImage
		        {
		            CreateOptions = BitmapCreateOptions.None,
		            UriSource = uri
		        });

            try
            {
                RGBLuminanceSource source = new RGBLuminanceSource(image, image.PixelWidth, image.PixelHeight);
                com.google.zxing.common.HybridBinarizer binarizer = new com.google.zxing.common.HybridBinarizer(source);
                BinaryBitmap bitmap = new BinaryBitmap(binarizer);
                var result = m_reader.decode(bitmap);
                Dispatcher.BeginInvoke(() => FireFoundCode(new BarcodeScannerFoundCodeEventArgs
                    {
                        Code = result.Text
                    }));
            }
            catch (Exception)
            {
            }
		}

		private static void ScanForBarcodesChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			var scanner = (BarCodeScannerControl)obj;
			// Keeps the mirrored field in step with every later change to the property.
			scanner.m_threadAccessibleScanBarcode = (bool) args.NewValue;
		}

		private void BarCodeScannerControl_Unloaded(object sender, RoutedEventArgs e)
		{
			if (m_timer != null)
			{
				m_timer.Tick -= Timer_Tick;
				m_timer.Stop();
				// Nulling the timer is why Loaded builds a new one, so that a control that is
				// loaded again still scans.
				m_timer = null;
			}

			if (m_camera != null)
			{
				m_camera.Initialized -= Camera_Initialized;
				m_camera.Dispose();
				m_camera = null;
			}
		}

		private void BarCodeScannerControl_Loaded(object sender, RoutedEventArgs e)
		{
			m_timer = new DispatcherTimer();
			m_timer.Interval = TimeSpan.FromMilliseconds(250);
			m_timer.Tick += Timer_Tick;
			m_camera = new PhotoCamera();
			m_camera.Initialized += Camera_Initialized;
			m_camera.AutoFocusCompleted += Camera_AutoFocusCompleted;
			viewfinderBrush.SetSource(m_camera);
		}

		private void Camera_AutoFocusCompleted(object sender, CameraOperationCompletedEventArgs e)
		{
			m_lastAutoFocus = DateTime.UtcNow;
			// Try a decode right after focus completes, while the preview is most likely sharp. It
			// runs on the UI thread, as the timer's decodes do, so the two never share the buffer
			// and the reader at once.
			Dispatcher.BeginInvoke(TryFindBarcode);
		}

		private void Camera_Initialized(object sender, CameraOperationCompletedEventArgs e)
		{

			int width = Convert.ToInt32(m_camera.PreviewResolution.Width);
			int height = Convert.ToInt32(m_camera.PreviewResolution.Height);

			m_luminance = new PhotoCameraLuminanceSource(width, height);
			m_reader = new MultiFormatOneDReader(null);
			m_camera.FlashMode = FlashMode.Off;
			// The Initialized callback may arrive off the UI thread, so the rotation and the timer
			// start are marshalled to the dispatcher.
			Dispatcher.BeginInvoke(() =>
				{
					cameraRotation.Angle = m_camera.Orientation;
					m_timer.Start();
				});
		}

		private void Timer_Tick(object sender, EventArgs e)
		{
			if (!m_threadAccessibleScanBarcode)
				return;

			// The timestamp is pushed a day ahead so that no new Focus call is made until
			// AutoFocusCompleted resets it. For example, a focus that completes at 10 s allows the
			// next Focus on the first tick after 12 s.
			if (DateTime.UtcNow > m_lastAutoFocus + TimeSpan.FromSeconds(2))
			{
				m_lastAutoFocus = (DateTime.UtcNow + TimeSpan.FromDays(1));
				try
				{
					m_camera.Focus();
				}
				catch(Exception)
				{
				}
			}

			TryFindBarcode();
		}

		private void TryFindBarcode()
		{
			if (!m_threadAccessibleScanBarcode)
				return;
			try
			{
				// Copies the preview's luma plane into the shared buffer inside the luminance
				// source, which the binarizer then reads.
				m_camera.GetPreviewBufferY(m_luminance.PreviewBufferY);
				var binarizer = new com.google.zxing.common.HybridBinarizer(m_luminance);
				var bitmap = new com.google.zxing.BinaryBitmap(binarizer);

				var result = m_reader.decode(bitmap);
				Dispatcher.BeginInvoke(() => FireFoundCode(new BarcodeScannerFoundCodeEventArgs
				{
					Code = result.Text
				}));
			}
			catch (Exception)
			{
			}
		}

		private void FireFoundCode(BarcodeScannerFoundCodeEventArgs args)
		{
			// Copying the delegate keeps a handler removed between the null check and the call
			// from causing a null invocation.
			var handler = FoundCode;
			if (handler != null)
				handler(this, args);
		}
    }
}
