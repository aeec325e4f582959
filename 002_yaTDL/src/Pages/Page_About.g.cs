using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Baml2006;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Media.TextFormatting;
using System.Windows.Navigation;
using System.Windows.Shell;


namespace yaTDL.Pages {
    /// <summary>
    /// Page_About
    /// </summary>
    public partial class Page_About : System.Windows.Controls.Page, System.Windows.Markup.IComponentConnector {
        
        #line hidden
        
        
        #line 33 "..\..\..\Pages\Page_About.xaml"
        internal yaTDL.Pages.Page_About Page;
        
        #line default
        #line hidden
        
        
        #line 38 "..\..\..\Pages\Page_About.xaml"
        internal System.Windows.Controls.Grid LayoutRoot;
        
        #line default
        #line hidden
        
        
        #line 44 "..\..\..\Pages\Page_About.xaml"
        internal System.Windows.Controls.FlowDocumentReader DocumentViewer;
        
        #line default
        #line hidden
        
        
        #line 102 "..\..\..\Pages\Page_About.xaml"
        internal System.Windows.Documents.Paragraph paragraph0;
        
        #line default
        #line hidden
        
        
        #line 163 "..\..\..\Pages\Page_About.xaml"
        internal System.Windows.Controls.Button button_Close;
        
        #line default
        #line hidden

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
            System.Uri resourceLocater = new System.Uri("/yaTDL;component/pages/page_about.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Pages\Page_About.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
                this.Page = ((yaTDL.Pages.Page_About)(target));
                return;
            case 2:
                this.LayoutRoot = ((System.Windows.Controls.Grid)(target));
                return;
            case 3:
                this.DocumentViewer = ((System.Windows.Controls.FlowDocumentReader)(target));
                return;
            case 4:
                this.paragraph0 = ((System.Windows.Documents.Paragraph)(target));
                return;
            case 5:
                
                #line 110 "..\..\..\Pages\Page_About.xaml"
                ((System.Windows.Documents.Hyperlink)(target)).RequestNavigate += new System.Windows.Navigation.RequestNavigateEventHandler(this.hyperlink_RequestNavigate);
                
                #line default
                #line hidden
                return;
            case 6:
                
                #line 118 "..\..\..\Pages\Page_About.xaml"
                ((System.Windows.Documents.Hyperlink)(target)).RequestNavigate += new System.Windows.Navigation.RequestNavigateEventHandler(this.hyperlink_RequestNavigate);
                
                #line default
                #line hidden
                return;
            case 7:
                
                #line 127 "..\..\..\Pages\Page_About.xaml"
                ((System.Windows.Documents.Hyperlink)(target)).RequestNavigate += new System.Windows.Navigation.RequestNavigateEventHandler(this.hyperlink_RequestNavigate);
                
                #line default
                #line hidden
                return;
            case 8:
                this.button_Close = ((System.Windows.Controls.Button)(target));
                
                #line 165 "..\..\..\Pages\Page_About.xaml"
                this.button_Close.Click += new System.Windows.RoutedEventHandler(this.button_Close_Click);
                
                #line default
                #line hidden
                return;
            }
            this._contentLoaded = true;
        }
    }
}
