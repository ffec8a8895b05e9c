using System.Windows.Forms;

using AdskOAuth;

namespace SubscriptionService
{
    /// <summary>
    /// The partner product-specific SSO-capable authentication
    /// interface. The constructors with arguments cannot be
    /// specified; the API caller can use RevitAuth as a concrete type
    /// if that is needed.
    /// 
    /// It inherits IAdskSSOAuth to access the actual
    /// SSO authentication libraries.
    /// </summary>
    public interface IRevitAuth : AdskOAuth.IAdskSSOAuth
    {
        /// <summary>
        /// Show the authorization UI for the given locale.
        /// </summary>
        /// <returns></returns>
        bool ShowAuthorizeUI(int localeId);
        /// <summary>
        /// The UiStyle parameter selects the login form's style. The single-argument overload uses
        /// Subscription.
        /// </summary>
        bool ShowAuthorizeUI(int localeId, LoginController.UIStyles UiStyle);
        bool Authorize(string username, string password);

        string GetConsumerKey();
        /// <summary>
        /// Returns an empty string, not null, when not authorized.
        /// </summary>
        string GetAccessKey();
    }
}
