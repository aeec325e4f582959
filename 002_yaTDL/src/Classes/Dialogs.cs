using System.Windows;

namespace yaTDL.Classes {
    /// <summary>
    /// Shows dialogs over the main window.
    /// </summary>
    public static class Dialogs {
        /// <summary>
        /// Shows a message box over the main window and returns the user's answer.
        /// </summary>
        public static MessageBoxResult ShowMessageBox(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon) {
            return MessageBox.Show(Application.Current.MainWindow, messageBoxText, caption, button, icon);
        }
    }// </class>
}// </ns>
