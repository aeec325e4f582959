using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace WPFAeroWizard
{
    /// <summary>
    /// Desktop composition (DWM) calls that let the glass frame reach into a window's client area.
    /// </summary>
    public static class GlassHelper
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct MARGINS
        {
            public int Left;
            public int Right;
            public int Top;
            public int Bottom;
        }

        [DllImport("dwmapi.dll")]
        private static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS margins);

        [DllImport("dwmapi.dll")]
        private static extern int DwmIsCompositionEnabled(out bool enabled);

        /// <summary>
        /// Whether desktop composition is on; false where Windows has no DWM.
        /// </summary>
        public static bool IsCompositionEnabled
        {
            get
            {
                try
                {
                    bool enabled;
                    DwmIsCompositionEnabled(out enabled);
                    return enabled;
                }
                catch (DllNotFoundException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Extends the glass frame into the window by the given margins, in device-independent
        /// pixels. The window's handle must exist, so call this from OnSourceInitialized or later.
        /// </summary>
        public static void ExtendGlassIntoClientArea(Window window, Thickness margin)
        {
            IntPtr handle = new WindowInteropHelper(window).Handle;
            HwndSource source = HwndSource.FromHwnd(handle);
            Matrix toDevice = source.CompositionTarget.TransformToDevice;

            // The glass shows only where neither the window nor its source paint a background.
            window.Background = Brushes.Transparent;
            source.CompositionTarget.BackgroundColor = Colors.Transparent;

            MARGINS margins = new MARGINS();
            margins.Left = (int)(margin.Left * toDevice.M11);
            margins.Right = (int)(margin.Right * toDevice.M11);
            margins.Top = (int)(margin.Top * toDevice.M22);
            margins.Bottom = (int)(margin.Bottom * toDevice.M22);
            DwmExtendFrameIntoClientArea(handle, ref margins);
        }
    }
}
