/*
 * Header for the list of completed tasks, showing how many exist and enabling or disabling
 * Button_ShowMore and Button_ShowLess. Setting either count updates the button states. Setting the
 * available count also rewrites the header text.
 */
using System.Windows;
using System.Windows.Controls;
using yaTDL.Classes;

namespace yaTDL {
    /// <summary>
    /// Interaction logic for HistoryControl.xaml
    /// </summary>
    public partial class HistoryControl : UserControl {
        private int _completedItems_Available = 0;
        public int CompletedItems_Available {
            get { return _completedItems_Available; }
            set {
                _completedItems_Available = value;
                UpdateButtons();
                Label_Header_HistoryControl.Content = "completed Tasks (" + _completedItems_Available.ToString() + ")";
            }
        }

        private int _completedItems_CurrentlyDisplayed = 0;
        public int CompletedItems_CurrentlyDisplayed {
            get { return _completedItems_CurrentlyDisplayed; }
            set { _completedItems_CurrentlyDisplayed = value; UpdateButtons(); }
        }

        public HistoryControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Updates the buttons to be enabled/disabled corresponding to the
        /// number of Completed Tasks and the number of currently visible tasks.
        /// </summary>
        private void UpdateButtons() {
            // Button_ShowMore is enabled only while fewer tasks are displayed than are available.
            // For example, 3 of 5 enables it and 5 of 5 disables it.
            if (CompletedItems_CurrentlyDisplayed >= CompletedItems_Available) {
                Button_ShowMore.IsEnabled = false;
            }
            if (CompletedItems_CurrentlyDisplayed < CompletedItems_Available) {
                Button_ShowMore.IsEnabled = true;
            }
            // Button_ShowLess is enabled while at least one task is displayed. A negative count
            // matches neither of these checks and leaves the button as it was.
            if (CompletedItems_CurrentlyDisplayed == 0) {
                Button_ShowLess.IsEnabled = false;
            }
            if (CompletedItems_CurrentlyDisplayed > 0) {
                Button_ShowLess.IsEnabled = true;
            }
        }
    }
}
