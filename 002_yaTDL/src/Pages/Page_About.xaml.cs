/*
 * About page that shows the product name and version, adds the version's description when one is
 * found, and opens its hyperlinks outside the app. The constructor loads the markup and builds the
 * version text from the application's product info and the VersionDescriptions resource. It then
 * puts that text at the start of the first paragraph. Close asks the host window to go back to the
 * task page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Navigation;
using System.Diagnostics;

namespace yaTDL.Pages {
    public partial class Page_About : Page {
        /// <summary>
        /// Read when the page is created; it is null if the main window does not implement
        /// IHostWindow.
        /// </summary>
        Interfaces.IHostWindow hostWindow = System.Windows.Application.Current.MainWindow as Interfaces.IHostWindow;

        public Page_About() {
            InitializeComponent();
            string revisionString = System.Windows.Forms.Application.ProductName + ", Version " + System.Windows.Forms.Application.ProductVersion;
            if (Properties.Resources.VersionDescriptions.Contains(System.Windows.Forms.Application.ProductVersion)) {
                //get summary
                string[] summaryParts = Properties.Resources.VersionDescriptions.Split(new char[] { '\n' });
                var foundVersionInfo = false;
                for (int i = 0; i < summaryParts.Length; i++) {
                    if (summaryParts[i].Contains(System.Windows.Forms.Application.ProductVersion)) {
                        var summary = summaryParts[i].Substring(summaryParts[i].IndexOf(";") + 1);
                        summary = summary.Remove(summary.IndexOf(";"));
                        revisionString += " (" + summary + ")";
                        foundVersionInfo = true;
                    }
                    if (foundVersionInfo) {
                        break;
                    }
                }
            }

            //inserting revision string before line breaks
            var insertBeforeInline = paragraph0.Inlines.FirstInline;
            // Both inserts go before the paragraph's original first inline, so the result reads:
            // version text, line break, then the existing content.
            paragraph0.Inlines.InsertBefore(insertBeforeInline, new Run(revisionString));
            paragraph0.Inlines.InsertBefore(insertBeforeInline, new LineBreak());
        }

        private void button_Close_Click(object sender, RoutedEventArgs e) {
            hostWindow.ReturnToTasks();
        }

        private void hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e) {
            if (sender is Hyperlink) {
                var hyperlink = sender as Hyperlink;
                if (hyperlink.NavigateUri.AbsoluteUri != "") {
                    Process.Start(hyperlink.NavigateUri.AbsoluteUri);
                }
            }
            // Marked handled so the page's own navigation does not also follow the link.
            e.Handled = true;
        }
    }
}
