/*
 * Main window that hosts the pages in a frame, themes itself for Aero glass and shows a task count
 * in the status bar. The constructor builds two looks, one with glass and one without, and starts
 * on a single Page_Tasks instance that it also hands to TaskStore. It subscribes to settings, task
 * store and page events that refresh the status bar or reload the theme. loadTheme picks a look
 * when the window source is created, when the glass setting changes, and when WndProc sees a
 * composition change. Page changes go through navigate: with animations on, the page is swapped in
 * only when the fade-out completes, followed by a fade-in. Window bounds are restored on Loaded
 * and saved on Closing.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Navigation;
using WPFAeroWizard;
using yaTDL.Classes;
using yaTDL.Pages;
using yaTDL.Properties;

namespace yaTDL {
    public partial class Window1 : Window, Interfaces.IHostWindow {
        /// <summary>
        /// Window message sent when desktop composition is switched on or off. WndProc reacts to it
        /// by reapplying the theme.
        /// </summary>
        private const int WM_DWMCOMPOSITIONCHANGED = 0x031E;

        /// <summary>
        /// The one task page kept for the window's lifetime. ReturnToTasks navigates back to this
        /// same instance instead of creating a new one.
        /// </summary>
        private Page_Tasks pageTasks;
        /// <summary>
        /// Read once in the constructor, so a changed setting takes effect only for a window
        /// created later.
        /// </summary>
        private bool enableAnimations;
        private look disabledAeroGlass;
        private look enabledAeroGlass;
        /// <summary>
        /// Page waiting to be shown. navigate sets it, and setNextPage puts it into the frame,
        /// either at once or after the fade-out completes.
        /// </summary>
        private Page nextPage;

        /// <summary>
        /// These initial storyboards are replaced in the constructor by the ones stored in the
        /// window resources.
        /// </summary>
        private Storyboard Animation_NavigationFadeOut = new Storyboard();
        private Storyboard Animation_NavigationFadeIn = new Storyboard();

        public Window1() {
            enableAnimations = UISettings.Default.Window1_EnableAnimations;
            // Must run before the looks are built and before frame1 is used. The looks read
            // brushes from this.Resources, and the named fields are null until the markup is
            // loaded.
            InitializeComponent();

            // Look without glass: opaque brushes from the resources, no glow, and the line under
            // the menu shown.
            disabledAeroGlass = new look() {
                Borderline_menuBar_Visibility = Visibility.Visible,
                menubar_Background = (LinearGradientBrush)this.Resources["Brush_menuBar_Background_AeroWithDisabledGlass"],
                menubar_Bitmapeffect = null,
                statusBar_Background = (Brush)this.Resources["Brush_statusBar_Background_AeroWithDisabledGlass"],
                statusBarItem1_BitmapEffect = null
            };

            // Look with glass: transparent menu and status bar backgrounds, white outer glows on
            // the menu and the status item, and the menu line hidden.
            enabledAeroGlass = new look() {
                Borderline_menuBar_Visibility = Visibility.Hidden,
                menubar_Background = Brushes.Transparent,
                menubar_Bitmapeffect = new OuterGlowBitmapEffect() { GlowSize = 8, Opacity = 0.9, GlowColor = Colors.White },
                statusBar_Background = Brushes.Transparent,
                statusBarItem1_BitmapEffect = new OuterGlowBitmapEffect() { GlowSize = 10, Opacity = 0.9, GlowColor = Colors.White }
            };

            Animation_NavigationFadeOut = (Storyboard)this.Resources["Animation_NavigationFadeOut"];
            Animation_NavigationFadeIn = (Storyboard)this.Resources["Animation_NavigationFadeIn"];

            // The same page instance goes into the frame and into TaskStore.PageTasks.
            pageTasks = new Page_Tasks();
            frame1.Content = pageTasks;
            TaskStore.PageTasks = pageTasks;

            this.SizeChanged += new SizeChangedEventHandler(Window1_SizeChanged);
            UISettings.Default.PropertyChanged += new PropertyChangedEventHandler(Default_PropertyChanged);
            // Only the fade-out has a Completed handler, because that is the point where the page
            // is swapped.
            Animation_NavigationFadeOut.Completed += new EventHandler(Animation_NavigationFadeOut_Completed);
            pageTasks.SelectedProjectChanged += new EventHandler(pageTasks_SelectedProjectChanged);
            // Adding, deleting and updating tasks all lead to updateStatusBar. The handler takes
            // plain EventArgs, so the one method fits all three event argument types.
            TaskStore.TaskAdded += new EventHandler<TaskEventArgs>(TaskCountChanged);
            TaskStore.TaskDeleted += new EventHandler<TaskEventArgs>(TaskCountChanged);
            TaskStore.TaskPropertiesUpdated += new EventHandler<TaskPropertyChangedEventArgs>(TaskCountChanged);

            // Fills the status bar before any of the subscribed events has fired.
            updateStatusBar();
        }

        private void Window1_SizeChanged(object sender, SizeChangedEventArgs e) {
        }

        private void TaskCountChanged(object sender, EventArgs e) {
            updateStatusBar();
        }

        private void pageTasks_SelectedProjectChanged(object sender, EventArgs e) {
            updateStatusBar();
        }

        private void Default_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            // Only a change to the glass setting reloads the theme; other settings are ignored
            // here.
            if (e.PropertyName == "Application_EnableAeroGlass") {
                loadTheme();
            }
        }

        protected override void OnSourceInitialized(EventArgs e) {
            base.OnSourceInitialized(e);
            // The theme is first applied here, once the window's source exists, and later again on
            // setting or composition changes.
            loadTheme();

            // The top border and status bar act as drag handles, since with glass they stand in
            // for a title bar. DragMove throws unless the left button is down, so only it drags.
            border_top.MouseDown += new MouseButtonEventHandler((object s, MouseButtonEventArgs args) => { if (args.ChangedButton == MouseButton.Left) { DragMove(); } });
            statusBar1.MouseDown += new MouseButtonEventHandler((object s, MouseButtonEventArgs args) => { if (args.ChangedButton == MouseButton.Left) { DragMove(); } });
        }

        /// <summary>
        /// Restores the bounds saved by Window_Closing. The normal bounds are set before
        /// maximizing, so they become the bounds the window restores to.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            Top = UISettings.Default.Window1_Top;
            Left = UISettings.Default.Window1_Left;
            this.Height = UISettings.Default.Window1_WindowHeight;
            this.Width = UISettings.Default.Window1_WindowWidth;
            if (UISettings.Default.Window1_IsMaximized) {
                WindowState = WindowState.Maximized;
            }

            // Hooks the window's message processing so WndProc sees composition change messages.
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            source.AddHook(new HwndSourceHook(WndProc));
        }

        /// <summary>
        /// Counts come from the task page's selected project. If reading either count throws, both
        /// fall back to 0. Example output: 5 Tasks, 2 uncompleted.
        /// </summary>
        private void updateStatusBar() {
            int taskCount = 0;
            int uncompletedCount = 0;
            try {
                taskCount = pageTasks.SelectedProject_TaskCount_All;
                uncompletedCount = pageTasks.SelectedProject_TaskCount_Uncompleted;
            }
            catch (Exception) {
                taskCount = 0;
                uncompletedCount = 0;
            }
            statusbaritem1.Content = taskCount.ToString() + " Tasks, " + uncompletedCount.ToString() + " uncompleted";
        }

        /// <summary>
        /// With composition on, glass is first reset to zero margins. If the setting allows, it is
        /// then extended down from the top by the menu height and up from the bottom by the status
        /// bar height. If the setting is off, or composition is off, the plain look is applied
        /// instead.
        /// </summary>
        private void loadTheme() {
            if (GlassHelper.IsCompositionEnabled) {
                // Resetting first means that turning the setting off leaves no glass from an
                // earlier call.
                GlassHelper.ExtendGlassIntoClientArea(this, new Thickness(0));
                if (UISettings.Default.Application_EnableAeroGlass) {
                    GlassHelper.ExtendGlassIntoClientArea(this, new Thickness(0, menu1.Height, 0, statusBar1.Height));
                    applyLook(enabledAeroGlass);
                }
                else {
                    applyLook(disabledAeroGlass);
                }
            }
            else {
                applyLook(disabledAeroGlass);
            }
        }

        /// <summary>
        /// Copies every field of the look onto the status bar, status item, menu and menu line. A
        /// null effect removes any glow.
        /// </summary>
        private void applyLook(look look) {
            statusBar1.Background = look.statusBar_Background;
            statusbaritem1.BitmapEffect = look.statusBarItem1_BitmapEffect;
            menu1.Background = look.menubar_Background;
            menu1.BitmapEffect = look.menubar_Bitmapeffect;
            Borderline_Menubar.Visibility = look.Borderline_menuBar_Visibility;
        }

        private void MenuItem_Exit_Click(object sender, RoutedEventArgs e) {
            Close();
        }

        private void MenuItem_ImportExport_Click(object sender, RoutedEventArgs e) {
            // Show opens the wizard as a separate, non-modal window starting at the first
            // export/import page, with this window's icon.
            WPFAeroWizard.Wizard wizard = new WPFAeroWizard.Wizard(new yaTDL.Wizards.Export_Import.Page1());
            wizard.Title = "Import/Export Wizard";
            wizard.Icon = Icon;
            wizard.Show();
        }

        private void MenuItem_About_Click(object sender, RoutedEventArgs e) {
            navigate(new Page_About());
        }

        private void MenuItem_new_task_Click(object sender, RoutedEventArgs e) {
            // Forwards to the task page with this window as sender and fresh event args.
            pageTasks.NewTask(this, new RoutedEventArgs());
        }

        private void MenuItem_new_project_Click(object sender, RoutedEventArgs e) {
            pageTasks.NewProject(this, new RoutedEventArgs());
        }

        private void MenuItem_Settings_Click(object sender, RoutedEventArgs e) {
            navigate(new Page_Settings());
        }

        private void MenuItem_SortByDate_Click(object sender, RoutedEventArgs e) {
            // Sorts by due date, earliest first, with undated tasks last.
            pageTasks.SortTasks(new Comparer.Task_DueDate());
        }

        private void MenuItem_SortByPriority_Click(object sender, RoutedEventArgs e) {
            // Sorts by priority, lowest value first.
            pageTasks.SortTasks(new Comparer.Task_Priority());
        }

        /// <summary>
        /// The task page enables new, sort, settings and about. Any other page disables new and
        /// sort. While the settings or about page shows, its own menu item is disabled and the
        /// other one is enabled. A page of any other type leaves settings and about unchanged.
        /// </summary>
        private void frame1_Navigated(object sender, NavigationEventArgs e) {
            if (frame1.Content is Page_Tasks) {
                MenuItem_new.IsEnabled = true;
                MenuItem_Sort.IsEnabled = true;
                MenuItem_Settings.IsEnabled = true;
                MenuItem_About.IsEnabled = true;
            }
            else {
                MenuItem_new.IsEnabled = false;
                MenuItem_Sort.IsEnabled = false;
                if (frame1.Content is Page_Settings) {
                    MenuItem_Settings.IsEnabled = false;
                    MenuItem_About.IsEnabled = true;
                }
                if (frame1.Content is Page_About) {
                    MenuItem_About.IsEnabled = false;
                    MenuItem_Settings.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Goes back to the kept task page, so its state survives a visit to settings or about.
        /// </summary>
        void Interfaces.IHostWindow.ReturnToTasks() {
            navigate(pageTasks);
        }

        /// <summary>
        /// The setter does nothing; selecting a task changes nothing in this window.
        /// </summary>
        bool Interfaces.IHostWindow.TaskSelected {
            set {
            }
        }

        /// <summary>
        /// Project selection switches the new-task and sort items. frame1_Navigated can set the
        /// sort item again on the next navigation.
        /// </summary>
        bool Interfaces.IHostWindow.ProjectSelected {
            set {
                MenuItem_new_task.IsEnabled = value;
                MenuItem_Sort.IsEnabled = value;
            }
        }

        /// <summary>
        /// Only composition changes are handled: the theme is reloaded and the message is marked
        /// handled. Every other message passes through, and zero is returned in both cases.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) {
            if (msg == WM_DWMCOMPOSITIONCHANGED) {
                loadTheme();
                handled = true;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// When the window is maximized or minimized, RestoreBounds gives its normal-size position
        /// and size. The maximized flag is true only for Maximized, so a window closed while
        /// minimized reopens at normal size.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e) {
            if (WindowState != WindowState.Normal) {
                UISettings.Default.Window1_Top = RestoreBounds.Top;
                UISettings.Default.Window1_Left = RestoreBounds.Left;
                UISettings.Default.Window1_WindowHeight = RestoreBounds.Height;
                UISettings.Default.Window1_WindowWidth = RestoreBounds.Width;
                UISettings.Default.Window1_IsMaximized = WindowState == WindowState.Maximized;
            }
            else {
                UISettings.Default.Window1_Top = Top;
                UISettings.Default.Window1_Left = Left;
                UISettings.Default.Window1_WindowHeight = this.Height;
                UISettings.Default.Window1_WindowWidth = this.Width;
                UISettings.Default.Window1_IsMaximized = false;
            }
            // Persists the settings so Window_Loaded can read them on the next start.
            UISettings.Default.Save();
        }

        /// <summary>
        /// The target is stored before the fade-out starts because the Completed handler reads
        /// nextPage. If navigate runs again during the fade, the later page is the one shown.
        /// </summary>
        private void navigate(Page nextPage) {
            this.nextPage = nextPage;
            if (enableAnimations) {
                Animation_NavigationFadeOut.Begin();
            }
            else {
                setNextPage();
            }
        }

        /// <summary>
        /// The page is swapped while it is faded out, between the fade-out and the fade-in.
        /// </summary>
        private void Animation_NavigationFadeOut_Completed(object sender, EventArgs e) {
            setNextPage();
            Animation_NavigationFadeIn.Begin();
        }

        private void setNextPage() {
            frame1.Content = nextPage;
        }

        /// <summary>
        /// Bundle of the visual settings that differ between the glass and non-glass themes;
        /// applyLook copies each field to its control.
        /// </summary>
        private struct look {
            public Brush statusBar_Background;
            public BitmapEffect statusBarItem1_BitmapEffect;
            public Brush menubar_Background;
            public BitmapEffect menubar_Bitmapeffect;
            public Visibility Borderline_menuBar_Visibility;
        }
    }
}
