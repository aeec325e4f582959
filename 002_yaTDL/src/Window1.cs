/*
 * Declares the window's named XAML elements as fields and wires them up when the markup loads.
 * InitializeComponent loads the compiled window1.xaml, and _contentLoaded guards it so the load
 * happens at most once. During that load, WPF calls Connect once for each tagged element, passing
 * that element's connection id. Connect stores the element in its field and attaches the Click,
 * Navigated, Loaded or Closing handlers defined in the other part of the class. The fields stay
 * null until InitializeComponent has run, which is why the constructor calls it before touching
 * frame1 or the menu items.
 */
using System.IO;
using Microsoft.Win32.SafeHandles;


namespace yaTDL{
    public partial class Window1 : System.Windows.Window, yaTDL.Interfaces.IHostWindow, System.Windows.Markup.IComponentConnector {
        
        #line hidden
        
        #line 131 "..\..\Window1.xaml"
        /// <summary>
        /// Status bar along the bottom. Its background follows the active look, and a left-button
        /// MouseDown on it drags the window.
        /// </summary>
        internal System.Windows.Controls.Primitives.StatusBar statusBar1;
        #line default
        #line hidden
        
        #line 159 "..\..\Window1.xaml"
        /// <summary>
        /// Holds the task count text built by updateStatusBar. Under the glass look it also carries
        /// a white glow.
        /// </summary>
        internal System.Windows.Controls.Primitives.StatusBarItem statusbaritem1;
        
        #line default
        #line hidden
        
        #line 178 "..\..\Window1.xaml"
        /// <summary>
        /// Its Height sets the top glass margin in loadTheme. Its background and effect come from
        /// the active look.
        /// </summary>
        internal System.Windows.Controls.Menu menu1;
        
        #line default
        #line hidden
        
        #line 180 "..\..\Window1.xaml"
        internal System.Windows.Controls.MenuItem Menuitem_File;
        
        #line default
        #line hidden
        
        #line 186 "..\..\Window1.xaml"
        /// <summary>
        /// Parent of the new-task and new-project items. frame1_Navigated enables it only while the
        /// task page is in the frame.
        /// </summary>
        internal System.Windows.Controls.MenuItem MenuItem_new;
        
        #line default
        #line hidden
        
        #line 188 "..\..\Window1.xaml"
        /// <summary>
        /// Its enabled state follows the value given to the host window's ProjectSelected setter.
        /// </summary>
        internal System.Windows.Controls.MenuItem MenuItem_new_task;
        
        #line default
        #line hidden
        
        #line 196 "..\..\Window1.xaml"
        /// <summary>
        /// Its Click handler forwards to NewProject on the task page.
        /// </summary>
        internal System.Windows.Controls.MenuItem MenuItem_new_project;
        
        #line default
        #line hidden
        
        #line 207 "..\..\Window1.xaml"
        /// <summary>
        /// Disabled while the settings page is in the frame, and enabled when the frame shows the
        /// task page or the about page.
        /// </summary>
        internal System.Windows.Controls.MenuItem MenuItem_Settings;
        
        #line default
        #line hidden
        
        #line 213 "..\..\Window1.xaml"
        /// <summary>
        /// Its Click handler opens the import/export wizard in a separate window.
        /// </summary>
        internal System.Windows.Controls.MenuItem MenuItem_ImportExport;
        
        #line default
        #line hidden
        
        #line 225 "..\..\Window1.xaml"
        internal System.Windows.Controls.MenuItem Menuitem_View;
        
        #line default
        #line hidden
        
        #line 227 "..\..\Window1.xaml"
        /// <summary>
        /// Enabled by frame1_Navigated only on the task page. The ProjectSelected setter also
        /// switches it.
        /// </summary>
        internal System.Windows.Controls.MenuItem MenuItem_Sort;
        
        #line default
        #line hidden
        
        #line 234 "..\..\Window1.xaml"
        /// <summary>
        /// Sorts the task page with the due-date comparer.
        /// </summary>
        internal System.Windows.Controls.MenuItem MenuItem_SortByDate;
        
        #line default
        #line hidden
        
        #line 238 "..\..\Window1.xaml"
        /// <summary>
        /// Sorts the task page with the priority comparer.
        /// </summary>
        internal System.Windows.Controls.MenuItem MenuItem_SortByPriority;
        
        #line default
        #line hidden
        
        #line 311 "..\..\Window1.xaml"
        internal System.Windows.Controls.MenuItem MenuItem_Help;
        
        #line default
        #line hidden
        
        #line 322 "..\..\Window1.xaml"
        /// <summary>
        /// Disabled while the about page is in the frame.
        /// </summary>
        internal System.Windows.Controls.MenuItem MenuItem_About;
        
        #line default
        #line hidden
        
        #line 381 "..\..\Window1.xaml"
        /// <summary>
        /// Hosts the current page. navigate replaces its Content, and its Navigated event drives
        /// which menu items are enabled.
        /// </summary>
        internal System.Windows.Controls.Frame frame1;
        
        #line default
        #line hidden
        
        #line 415 "..\..\Window1.xaml"
        /// <summary>
        /// Line under the menu. It is hidden under the glass look and visible otherwise.
        /// </summary>
        internal System.Windows.Shapes.Path Borderline_Menubar;
        
        #line default
        #line hidden
        
        #line 441 "..\..\Window1.xaml"
        /// <summary>
        /// Acts as a drag handle at the top of the window; the handler is attached in
        /// OnSourceInitialized.
        /// </summary>
        internal System.Windows.Controls.Border border_top;

        /// <summary>
        /// Set on the first InitializeComponent call so later calls return without loading the
        /// markup again.
        /// </summary>
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/yaTDL;component/window1.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\Window1.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Called by WPF during LoadComponent with the id of each tagged element in the markup. It
        /// casts the target to that element's type and stores it or hooks its events.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            // Id 1 is the window itself. Its Closing and Loaded handlers save and restore the
            // window bounds.
            case 1:
                
                #line 118 "..\..\Window1.xaml"
                ((yaTDL.Window1)(target)).Closing += new System.ComponentModel.CancelEventHandler(this.Window_Closing);
                
                #line default
                #line hidden
                
                #line 126 "..\..\Window1.xaml"
                ((yaTDL.Window1)(target)).Loaded += new System.Windows.RoutedEventHandler(this.Window_Loaded);
                
                #line default
                #line hidden
                return;
            case 2:
                this.statusBar1 = ((System.Windows.Controls.Primitives.StatusBar)(target));
                return;
            case 3:
                this.statusbaritem1 = ((System.Windows.Controls.Primitives.StatusBarItem)(target));
                return;
            case 4:
                this.menu1 = ((System.Windows.Controls.Menu)(target));
                return;
            case 5:
                this.Menuitem_File = ((System.Windows.Controls.MenuItem)(target));
                return;
            case 6:
                this.MenuItem_new = ((System.Windows.Controls.MenuItem)(target));
                return;
            case 7:
                this.MenuItem_new_task = ((System.Windows.Controls.MenuItem)(target));
                
                #line 191 "..\..\Window1.xaml"
                this.MenuItem_new_task.Click += new System.Windows.RoutedEventHandler(this.MenuItem_new_task_Click);
                
                #line default
                #line hidden
                return;
            case 8:
                this.MenuItem_new_project = ((System.Windows.Controls.MenuItem)(target));
                
                #line 199 "..\..\Window1.xaml"
                this.MenuItem_new_project.Click += new System.Windows.RoutedEventHandler(this.MenuItem_new_project_Click);
                
                #line default
                #line hidden
                return;
            case 9:
                this.MenuItem_Settings = ((System.Windows.Controls.MenuItem)(target));
                
                #line 210 "..\..\Window1.xaml"
                this.MenuItem_Settings.Click += new System.Windows.RoutedEventHandler(this.MenuItem_Settings_Click);
                
                #line default
                #line hidden
                return;
            case 10:
                this.MenuItem_ImportExport = ((System.Windows.Controls.MenuItem)(target));
                
                #line 218 "..\..\Window1.xaml"
                this.MenuItem_ImportExport.Click += new System.Windows.RoutedEventHandler(this.MenuItem_ImportExport_Click);
                
                #line default
                #line hidden
                return;
            // The Exit item has no field; only its Click handler is attached, and that handler
            // closes the window.
            case 11:
                
                #line 221 "..\..\Window1.xaml"
                ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.MenuItem_Exit_Click);
                
                #line default
                #line hidden
                return;
            case 12:
                this.Menuitem_View = ((System.Windows.Controls.MenuItem)(target));
                return;
            case 13:
                this.MenuItem_Sort = ((System.Windows.Controls.MenuItem)(target));
                return;
            case 14:
                this.MenuItem_SortByDate = ((System.Windows.Controls.MenuItem)(target));
                
                #line 236 "..\..\Window1.xaml"
                this.MenuItem_SortByDate.Click += new System.Windows.RoutedEventHandler(this.MenuItem_SortByDate_Click);
                
                #line default
                #line hidden
                return;
            case 15:
                this.MenuItem_SortByPriority = ((System.Windows.Controls.MenuItem)(target));
                
                #line 242 "..\..\Window1.xaml"
                this.MenuItem_SortByPriority.Click += new System.Windows.RoutedEventHandler(this.MenuItem_SortByPriority_Click);
                
                #line default
                #line hidden
                return;
            case 16:
                this.MenuItem_Help = ((System.Windows.Controls.MenuItem)(target));
                return;
            case 17:
                this.MenuItem_About = ((System.Windows.Controls.MenuItem)(target));
                
                #line 327 "..\..\Window1.xaml"
                this.MenuItem_About.Click += new System.Windows.RoutedEventHandler(this.MenuItem_About_Click);
                
                #line default
                #line hidden
                return;
            // The frame's Navigated handler updates the menu items after every page change.
            case 18:
                this.frame1 = ((System.Windows.Controls.Frame)(target));
                
                #line 382 "..\..\Window1.xaml"
                this.frame1.Navigated += new System.Windows.Navigation.NavigatedEventHandler(this.frame1_Navigated);
                
                #line default
                #line hidden
                return;
            case 19:
                this.Borderline_Menubar = ((System.Windows.Shapes.Path)(target));
                return;
            case 20:
                this.border_top = ((System.Windows.Controls.Border)(target));
                return;
            }
            // Every case returns, so this line runs only for an id outside 1 to 20.
            this._contentLoaded = true;
        }
    }
}
