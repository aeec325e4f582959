/*
 * Raises one static DateChanged event when the calendar date moves forward while the program runs.
 * The static constructor saves the current time, hooks three system events and starts a Windows
 * Forms timer set to fire at the next midnight. The timer tick, a power-mode change and a session
 * switch each compare today's date with the saved one, raise the event if today is later, then
 * save the time and reschedule the timer. A system clock change only reschedules the timer.
 * Dispose unhooks the system events and releases the timer.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace yaTDL {
    /// <summary>
    /// Provides events for yaTDL
    /// </summary>
    public static class ApplicationEvents {
        /// <summary>
        /// Occurs when the date changes.
        /// </summary>
        public static event EventHandler DateChanged;

        /// <summary>
        /// Raises the DateChanged Event.
        /// </summary>
        public static void OnDateChanged() {
            // Subscribers receive a null sender. Nothing is raised when no one has subscribed.
            if (DateChanged != null) {
                DateChanged(null, new EventArgs());
            }
        }

        static System.DateTime DateChanged_lastSavedDate;
        static Timer DateChanged_timer;
        /// <summary>
        /// Runs before the first use of any static member, so subscribing to DateChanged is enough
        /// to start watching.
        /// </summary>
        static ApplicationEvents() {
            DateChanged_ApplicationEventsInitialzed();
        }

        private static void DateChanged_ApplicationEventsInitialzed() {
            DateChanged_lastSavedDate = DateTime.Now;
            SystemEvents.TimeChanged += new EventHandler(DateChanged_SystemEvents_TimeChanged);
            SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
            SystemEvents.SessionSwitch += new SessionSwitchEventHandler(SystemEvents_SessionSwitch);
            DateChanged_timer = new Timer();
            DateChanged_timer.Tick += new EventHandler(DateChanged_timer_Tick);
            DateChanged_resetTimer();
        }

        private static void DateChanged_timer_Tick(object sender, EventArgs e) {
            DateChanged_CheckIfDateChanged();
        }

        private static void DateChanged_SystemEvents_TimeChanged(object sender, EventArgs e) {
            DateChanged_resetTimer();
        }

        private static void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e) {
            DateChanged_CheckIfDateChanged();
        }

        private static void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e) {
            DateChanged_CheckIfDateChanged();
        }

        private static void DateChanged_CheckIfDateChanged() {
            // Only a later date raises the event. Setting the clock back to an earlier day does
            // not.
            if (DateTime.Now.Date > DateChanged_lastSavedDate.Date) {
                ApplicationEvents.OnDateChanged();
            }
            // The saved time is updated on every check, even when the date has not changed, so the
            // next comparison starts from now.
            DateChanged_lastSavedDate = DateTime.Now;
            DateChanged_resetTimer();
        }

        private static void DateChanged_resetTimer() {
            DateChanged_timer.Stop();
            // Ticks at midnight: a day has 86400000 milliseconds.
            DateChanged_timer.Interval = 86400000 - (int)DateTime.Now.TimeOfDay.TotalMilliseconds;
            DateChanged_timer.Start();
        }

        /// <summary>
        /// Cleans up static data (such as events)
        /// </summary>
        public static void Dispose() {
            SystemEvents.TimeChanged -= DateChanged_SystemEvents_TimeChanged;
            SystemEvents.PowerModeChanged -= SystemEvents_PowerModeChanged;
            SystemEvents.SessionSwitch -= SystemEvents_SessionSwitch;
            // Disposing the timer also stops it.
            DateChanged_timer.Dispose();
        }
    }// </class>
}// </ns>
