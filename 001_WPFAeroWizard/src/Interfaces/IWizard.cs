/*
 * Lets a page drive its host: the Next and Cancel buttons' state, visibility and text, closing,
 * loading another page and going back.
 */
namespace WPFAeroWizard.Interfaces
{
    public interface IWizard
    {
        bool button_next_IsEnabled { get; set; }

        bool button_cancel_IsEnabled { get; set; }

        bool button_next_IsVisible { get; set; }

        bool button_cancel_IsVisible { get; set; }

        string button_next_Text { get; set; }

        string button_cancel_Text { get; set; }

        void CloseWizard();

        void LoadPage(IWizardPage nextPage);

        void Back();
    }
}
