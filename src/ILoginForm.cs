using System.Windows.Forms;

namespace SubscriptionService
{
    /// <summary>
    /// The controller calls back to the form's implementation after
    /// the form gets its data. In the case of a user cancelation,
    /// the complete form data were still valid, but the user did
    /// not want to proceed with it.
    /// </summary>
    public interface IFormControllerCallbacks
    {
        /// <param name="userAcceptsFormData"></param>
        /// <returns>true to proceed, i.e. when UserAcceptsFormData was true, false otherwise</returns>
        bool DoneWithUI(bool userAcceptsFormData);
    }

    /// <summary>
    /// An interface to allow separate test applications and additional styles of forms.
    /// It is login-specific, but not UI-specific.
    /// </summary>
    public interface ILoginForm
    {
        /// <summary>
        /// UserName is settable so that the controller can prefill the field.
        /// </summary>
        string UserName { get; set; }
        string Password { get; }
        bool IsPersistent { get; }
        /// <summary>
        /// Set by the controller before ShowDialog, so that the form can report through DoneWithUI.
        /// </summary>
        IFormControllerCallbacks Controller { get; set; }

        // Need this for any Controller
        void ShowError(string localizedErrorString);
        /// <summary>
        /// Takes a name, unlike ShowError, which takes text that is already localized.
        /// </summary>
        void ShowBuiltinError(string errName);

        // Use these properties to implement Controller
        DialogResult ShowDialog();
        bool Visible { get; set; }
    }
}
