/*
 * Hosts wizard pages in a frame inside a window that draws its own header under Aero and uses the
 * system frame under the classic theme. Pages navigate through LoadPage or Back. On each
 * navigation, frame_Navigated makes the new content the current page, gives it this window as its
 * IWizard and calls its Loaded. The Next and Cancel buttons then forward their clicks to that
 * page. The theme is read afresh on every check, loadTheme reruns when a hooked window message
 * reports a composition or theme change, and activation changes only recolour the header.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using WPFAeroWizard.Interfaces;
using System.Windows.Navigation;

namespace WPFAeroWizard
{
    /// <summary>
    /// Carries the composition state read once, when the args are constructed; later changes do not
    /// update GlassState.
    /// </summary>
    public class GlassStateChangeEventArgs : EventArgs
    {
        private bool newState;

        public bool GlassState { get { return newState; } }

        public GlassStateChangeEventArgs()
        {
            newState = GlassHelper.IsCompositionEnabled;
        }
    }

    public class DWMHelper
    {
        /// <summary>
        /// Bit flags for the non-client theme options, combined with OR; Flags says which bits to
        /// turn on and Mask says which bits the call may change.
        /// </summary>
        public static UInt32 WTNCA_NODRAWCAPTION = 0x00000001;
        public static UInt32 WTNCA_NODRAWICON = 0x00000002;
        public static UInt32 WTNCA_NOSYSMENU = 0x00000004;
        public static UInt32 WTNCA_NOMIRRORHELP = 0x00000008;
        public static UInt32 WM_THEMECHANGED = 0x31A;

        [DllImport("UxTheme.dll", EntryPoint = "SetWindowThemeAttribute")]
        public static extern int SetWindowThemeAttribute(
          IntPtr hWnd, WindowThemeAttributeType wtype, ref WTA_OPTIONS attributes, UInt32 size);

        public enum WindowThemeAttributeType
        {
            WTA_NONCLIENT = 1,
        }
        /// <summary>
        /// Passed by reference to SetWindowThemeAttribute, whose last argument is this struct's
        /// marshalled size, 8 bytes for the two UInt32 fields.
        /// </summary>
        public struct WTA_OPTIONS
        {
            public UInt32 Flags;
            public UInt32 Mask;
        }

        /// <summary>
        /// Builds Flags and Mask from the two booleans and applies them to the window's handle.
        /// Example: removeIcon and removeCaption both true give 0x1 | 0x2 = 0x3 in both fields.
        /// With both false the struct stays zeroed, so the mask names no bit to change. The window
        /// must already have a handle, since WindowInteropHelper gives IntPtr.Zero before it is
        /// created.
        /// </summary>
        public static void RemoveFromTitlebar(System.Windows.Window window, bool removeIcon, bool removeCaption)
        {
            WTA_OPTIONS options = new WTA_OPTIONS();

            if(removeIcon && !removeCaption)
            {
                options.Flags = WTNCA_NODRAWICON;
                options.Mask = WTNCA_NODRAWICON;
            }
            if (removeCaption && !removeIcon)
            {
                options.Flags = WTNCA_NODRAWCAPTION;
                options.Mask = WTNCA_NODRAWCAPTION;
            }
            if (removeIcon && removeCaption)
            {
                options.Flags = WTNCA_NODRAWCAPTION | WTNCA_NODRAWICON;
                options.Mask = WTNCA_NODRAWCAPTION | WTNCA_NODRAWICON;
            }
            SetWindowThemeAttribute(new WindowInteropHelper(window).Handle,
            WindowThemeAttributeType.WTA_NONCLIENT, ref options, (uint)Marshal.SizeOf(typeof(WTA_OPTIONS)));
        }
    }

    public partial class Wizard : Window, IWizard
    {
        private enum theme
        {
            Aero,
            AeroBasic,
            Classic
        };

        /// <summary>
        /// Recomputed on every read. A visual-style name containing AERO in any case gives Aero
        /// when composition is on and AeroBasic otherwise. Any other name gives Classic, whatever
        /// the composition state.
        /// </summary>
        private theme currentTheme
        {
            get
            {
                if (System.Windows.Forms.VisualStyles.VisualStyleInformation.DisplayName.ToUpper().Contains("AERO"))
                {
                    if (GlassHelper.IsCompositionEnabled) return theme.Aero;
                    else return theme.AeroBasic;
                }

                return theme.Classic;
            }
        }

        /// <summary>
        /// Receives button clicks until the first Navigated event replaces it with the page
        /// actually shown.
        /// </summary>
        IWizardPage currentPage = new blankPage();

        /// <summary>
        /// The first page is set as frame content here; it becomes currentPage only when
        /// frame_Navigated runs.
        /// </summary>
        public Wizard(IWizardPage firstPage)
        {
            InitializeComponent();

            LoadPage(firstPage);

            Activated += new EventHandler(Wizard_Activated);
            Deactivated += new EventHandler(Wizard_Deactivated);
            
            Loaded += new RoutedEventHandler(Wizard_Loaded);
        }

        /// <summary>
        /// Runs once the window handle exists, which the title-bar and glass calls in loadTheme
        /// need.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            loadTheme();

            // With the system caption hidden under Aero themes, the top border is the area to drag
            // the window by.
            border_top.MouseDown += delegate(object sender, System.Windows.Input.MouseButtonEventArgs args)
            {
                // DragMove throws unless the left button is down, so the other buttons do nothing.
                if (args.ChangedButton == System.Windows.Input.MouseButton.Left)
                {
                    DragMove();
                }
            };
        }

        /// <summary>
        /// Hooks the window procedure so loadTheme can react to composition and theme changes while
        /// the wizard is open.
        /// </summary>
        void Wizard_Loaded(object sender, RoutedEventArgs e)
        {
            HwndSource hWndSource = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            hWndSource.AddHook(WndProc);
        }

        private IntPtr WndProc(System.IntPtr hwnd, int msg, System.IntPtr wParam, System.IntPtr lParam, ref bool handled)
        {
            // After reapplying the theme, these messages are marked handled so WPF processes them
            // no further; other messages pass through untouched.
            if (msg == 0x31E || msg == DWMHelper.WM_THEMECHANGED)//WM_DWMCOMPOSITIONCHANGED or WM_THEMECHANGED
            {
                loadTheme();

                handled = true;
            }

            return IntPtr.Zero;
        }

        private void loadTheme()
        {
            // Both Aero variants hide the system caption and icon and show the title and icon in
            // the wizard's own header instead.
            if (currentTheme == theme.AeroBasic || currentTheme == theme.Aero)
            {
                DWMHelper.RemoveFromTitlebar(this, true, true);
                
                // Only the left margin changes: 35 without an icon, 58 with one. The extra 23
                // units leave room for Image_Icon before the title.
                if (Icon == null)
                {
                    Thickness margin = TextBlock_Title.Margin;
                    margin.Left = 35;
                    TextBlock_Title.Margin = margin;
                }
                else{
                    Image_Icon.Source = Icon;

                    Thickness margin = TextBlock_Title.Margin;
                    margin.Left = 58;
                    TextBlock_Title.Margin = margin;
                }


                TextBlock_Title.Text = Title;

            }

            switch (currentTheme)
            {
                case theme.Aero:
                    // Glass covers exactly the header height at the top. AeroBasic has no case
                    // here, so it gets no glass and relies on setUIColours for its header.
                    GlassHelper.ExtendGlassIntoClientArea(this, new Thickness(0, border_top.Height, 0, 0));
                    break;

                // Under Classic the custom title and icon are cleared, leaving the header without
                // them.
                case theme.Classic:

                    TextBlock_Title.Text = "";
                    Image_Icon.Source = null;

                    break;
            }


            // Colours are applied last, after the theme has set up the header.
            setUIColours();
        }

        /// <summary>
        /// Called on theme load and on every activation change; only AeroBasic depends on IsActive.
        /// </summary>
        private void setUIColours()
        {
            switch (currentTheme)
            {
                case theme.Aero:
                    // Transparent so the glass extended in loadTheme shows through the header.
                    border_top.Background = Brushes.Transparent;
                    
                    break;

                case theme.AeroBasic:
                    // Brushes come from the window's resources by key, one for the inactive and
                    // one for the active state.
                    if (IsActive == false) border_top.Background = (Brush)this.Resources["Background_Header_AeroBasic_NotActive"];
                    else if (IsActive) border_top.Background = (Brush)this.Resources["Background_Header_AeroBasic_Active"];

                    break;

                case theme.Classic:

                    border_top.Background = SystemColors.ControlBrush;

                    break;
            }

            // The bottom bar uses the system control colour in every theme.
            border_bottom.Background = SystemColors.ControlBrush;
        }

        void Wizard_Deactivated(object sender, EventArgs e)
        {
            setUIColours();
        }

        void Wizard_Activated(object sender, EventArgs e)
        {
            setUIColours();
        }

        private void button_next_Click(object sender, RoutedEventArgs e)
        {
            currentPage.Button_Next_Click();
        }

        private void button_cancel_Click(object sender, RoutedEventArgs e)
        {
            currentPage.Button_Cancel_Click();
        }

        private void backButton_Click(object sender, RoutedEventArgs e)
        {
            // The check avoids calling GoBack with an empty back history, which Frame rejects with
            // an exception.
            if (frame.CanGoBack)
            {
                frame.GoBack();
            }
        }

        private void frame_Navigated(object sender, NavigationEventArgs e)
        {
            // Every page shown must implement IWizardPage; other content makes the cast yield null
            // and the next line throw. The wizard is assigned before Loaded so the page can
            // already use it there.
            currentPage = (frame.Content as IWizardPage);
            currentPage.wizard = this;
            currentPage.Loaded();
            // Updated on each navigation, back navigations included, so the button is enabled only
            // while history exists.
            backButton.IsEnabled = frame.CanGoBack;
        }

        public bool button_next_IsEnabled
        {
            get
            {
                return button_next.IsEnabled;
            }
            set
            {
                button_next.IsEnabled = value;
            }
        }

        public bool button_cancel_IsEnabled
        {
            get
            {
                return button_cancel.IsEnabled;
            }
            set
            {
                button_cancel.IsEnabled = value;
            }
        }

        public bool button_next_IsVisible
        {
            get
            {
                return button_next.IsVisible;
            }
            // False hides the button but keeps its layout space, since Hidden is used rather than
            // Collapsed. The getter reads IsVisible, which is also false while the window or a
            // parent is not shown, so it can differ from the last value set.
            set
            {
                if (value == true)
                {
                    button_next.Visibility = System.Windows.Visibility.Visible;
                }
                if (value == false)
                {
                    button_next.Visibility = System.Windows.Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Same rules as button_next_IsVisible: false maps to Hidden, and the getter reflects
        /// actual on-screen visibility.
        /// </summary>
        public bool button_cancel_IsVisible
        {
            get
            {
                return button_cancel.IsVisible;
            }
            set
            {
                if (value == true)
                {
                    button_cancel.Visibility = System.Windows.Visibility.Visible;
                }
                if (value == false)
                {
                    button_cancel.Visibility = System.Windows.Visibility.Hidden;
                }
            }
        }

        public string button_next_Text
        {
            get
            {
                // Returns the content's string form, so it needs a non-null Content.
                return button_next.Content.ToString();
            }
            set
            {
                button_next.Content = value;
            }
        }
        public string button_cancel_Text
        {
            get
            {
                return button_cancel.Content.ToString();
            }
            set
            {
                button_cancel.Content = value;
            }
        }

        public void CloseWizard()
        {
            Close();
        }

        public void LoadPage(IWizardPage nextPage)
        {
            // Only sets the frame content; the page is wired up and made current in
            // frame_Navigated.
            frame.Content = nextPage;
        }

        /// <summary>
        /// Unlike backButton_Click, this does not check CanGoBack, so callers should use it only
        /// when a previous page exists.
        /// </summary>
        public void Back()
        {
            frame.GoBack();
        }

    }
}
