/*
 * Draws a back button from four overlaid images and shows exactly one at a time by setting the
 * other three to Hidden. Handlers wired up in the XAML pick which image is shown. Mouse enter and
 * button release show the hot image, and a button press shows the pressed one. Leaving the control
 * or a change to IsEnabled shows the enabled or disabled image. The images hold the only state:
 * each handler sets all four visibilities, so the last event handled decides what is drawn.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WPFAeroWizard
{
    /// <summary>
    /// Interaction logic for BackButton.xaml
    /// </summary>
    public partial class BackButton : UserControl
    {
        public BackButton()
        {
            InitializeComponent();       

        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void UserControl_MouseEnter(object sender, MouseEventArgs e)
        {


            // Hidden rather than Collapsed keeps each image's layout space, so swapping images
            // never changes the control's size.
            image_Travel_enabled.Visibility = Visibility.Hidden;
            image_Travel_hot.Visibility = Visibility.Visible;
            image_Travel_pressed.Visibility = Visibility.Hidden;
            image_Travel_disabled.Visibility = Visibility.Hidden;

        }

        private void UserControl_MouseLeave(object sender, MouseEventArgs e)
        {

            // Leaving while disabled changes nothing, so the disabled image set by the
            // enabled-change handler stays in place.
            if (this.IsEnabled)
            { 
                image_Travel_enabled.Visibility = Visibility.Visible;
                image_Travel_hot.Visibility = Visibility.Hidden;
                image_Travel_pressed.Visibility = Visibility.Hidden;
                image_Travel_disabled.Visibility = Visibility.Hidden;
            }
        }

        private void UserControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsEnabled)
            {
                image_Travel_enabled.Visibility = Visibility.Visible;
                image_Travel_hot.Visibility = Visibility.Hidden;
                image_Travel_pressed.Visibility = Visibility.Hidden;
                image_Travel_disabled.Visibility = Visibility.Hidden;
            }

            // Together with the check above, this covers both states, so after any change exactly
            // one image is visible.
            if (!this.IsEnabled)
            { 
                image_Travel_enabled.Visibility = Visibility.Hidden;
                image_Travel_hot.Visibility = Visibility.Hidden;
                image_Travel_pressed.Visibility = Visibility.Hidden;
                image_Travel_disabled.Visibility = Visibility.Visible;
            }
        }

        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            image_Travel_enabled.Visibility = Visibility.Hidden;
            image_Travel_hot.Visibility = Visibility.Hidden;
            image_Travel_pressed.Visibility = Visibility.Visible;
            image_Travel_disabled.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Releasing shows the hot image rather than the enabled one, because the button is
        /// released over the control.
        /// </summary>
        private void UserControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            image_Travel_enabled.Visibility = Visibility.Hidden;
            image_Travel_hot.Visibility = Visibility.Visible;
            image_Travel_pressed.Visibility = Visibility.Hidden;
            image_Travel_disabled.Visibility = Visibility.Hidden;
        }
    }
}
