/*
 * Drives a login dialog against an SSO authorization object: it creates the chosen form, registers
 * itself as the form's controller and shows the form modally. The form calls DoneWithUI when the
 * user accepts or declines. Accepting builds credentials from the form's fields and authorizes
 * them, optionally requiring an entitlement substring; declining revokes persistence. The outcome
 * is kept in Result, which AuthorizeUsingForm returns after the dialog closes, and a failed login
 * becomes an error message shown on the still-open form.
 */
using System.Collections.Generic;

namespace SubscriptionService
{
    public class LoginController : IFormControllerCallbacks
    {
        public LoginController(AdskOAuth.IAdskSSOAuth auth, int localeId)
        {
            this._auth = auth;
            _form = new FormSubscriptionsServicesLogin(localeId);
            _form.Controller = this;
        }

        /// <summary>
        /// Any style other than the two named values falls back to the subscription form.
        /// default(UIStyles) is 0 and selects the SSO form.
        /// </summary>
        public LoginController(AdskOAuth.IAdskSSOAuth auth, int localeId, string requiredEntitlementSubstring, LoginController.UIStyles UiStyle)
        {
            this._auth = auth;
			if (LoginController.UIStyles.Subscription == UiStyle)
			{
				_form = new FormSubscriptionsServicesLogin(localeId);
			}
			else if (LoginController.UIStyles.Vasari == UiStyle)
            {
                _form = new FormVasariSSOLogin(localeId);
            }
            else
            {
                _form = new FormSubscriptionsServicesLogin(localeId);
            }
            _form.Controller = this;
            _requiredEntitlementSubstring = requiredEntitlementSubstring;
        }

        /// <summary>
        /// If the form is already visible, nothing is shown and the current Result is returned. An
        /// empty name field is prefilled with the last authorizing user. Result is set only by the
        /// accept path, so a decline leaves whatever it held, which is false if no accept ever ran.
        /// </summary>
        public bool AuthorizeUsingForm()
        {
            if (!_form.Visible)
            {
				string sUserName = _form.UserName;
				if (sUserName == string.Empty)
				{
					sUserName = _auth.LastAuthorizingUser;
					_form.UserName = sUserName;
				}
                _form.ShowDialog();
            }
            return this.Result;
        }

        // Implement IFormControllerCallbacks interface
        private bool Result
        {
            get;
            set;
        }
        /// <summary>
        /// The return value tells the form whether it may close.
        /// </summary>
        public bool DoneWithUI(bool userAccepts)
        {
            return userAccepts
                ? this._userAcceptsDialogData()
                : this._userRejectsDialogData();
        }

        protected bool _userIsAcceptable(AdskOAuth.Error.ErrCode code)
		{
			return AdskOAuth.Error.ErrCode.vNoError == code;
		}
		/// <summary>
		/// Always lets the form close after revoking persistence.
		/// </summary>
		private bool _userRejectsDialogData()
        {
            // user is saying "gather no credentials about me".
            this._auth.RevokePersistence();
            return true;  // the controller says that user can exit the UI.
        }
        private bool _userAcceptsDialogData()
        {
            UserCredentials credentials = new UserCredentials();
            credentials.Name = _form.UserName;
            credentials.Password = _form.Password;
            credentials.IsPersistent = _form.IsPersistent;

            AdskOAuth.Error error;
            // A null substring uses the overload without an entitlement requirement.
            if (null == _requiredEntitlementSubstring)
            {
                error = _auth.AuthorizeWithUserCredentials(credentials);
            }
            else
            {
                error = _auth.AuthorizeWithUserCredentials(credentials, _requiredEntitlementSubstring);
            }
			Result = _userIsAcceptable(error.Code);
            if (Result)
			{
				// User is accepted
                _form.ShowError(null);
			}
			else
			{
                string knownErrName = _knownErrName(error.Code);
                // Codes missing from the map are not looked up in the form's table; the
                // description of a fresh wrong-password error is shown instead.
                if (null == knownErrName) // no builtin message available.
                {
                    // fortunately the error class knows how to make an error message in this case.
                    error = new AdskOAuth.Error(AdskOAuth.Error.ErrCode.vWrongPassword);
                    _form.ShowError(error.Description);
                }
                else
                {
                    // Example: vUnentitled maps to "NoSubscription", which the form resolves to
                    // its localized no-subscription text.
                    _form.ShowBuiltinError(knownErrName);
                }
            }
			return Result;
        }
        private string _knownErrName(AdskOAuth.Error.ErrCode errCode)
        {
            if (_mapToKnownErrorName.ContainsKey(errCode))
            {
                return _mapToKnownErrorName[errCode];
            }
            return null;
        }

		/// <summary>
		/// Set in either constructor and given this controller as its callback target.
		/// </summary>
		protected internal ILoginForm _form;
        #region Private data
        private AdskOAuth.IAdskSSOAuth _auth;

        private string _requiredEntitlementSubstring = null;

        class UserCredentials : AdskOAuth.IUserCredentials
        {
            public string Name
            {
                get;
                set;
            }

            public string Password
            {
                get;
                set;
            }
            public bool IsPersistent
            {
                get;
                set;
            }
        }

        /// <summary>
        /// These values must match the keys the form puts in LocalizedErrors; a name the form lacks
        /// leaves its error label unchanged.
        /// </summary>
        private Dictionary<AdskOAuth.Error.ErrCode, string> _mapToKnownErrorName = new Dictionary<AdskOAuth.Error.ErrCode, string>()
        {
            {AdskOAuth.Error.ErrCode.vWrongPassword, "UnknownPassword"},
            {AdskOAuth.Error.ErrCode.vCannotActivateSession, "NoServer"}, 
            {AdskOAuth.Error.ErrCode.vCannotConnectToServer, "NoInternet"}, 
            {AdskOAuth.Error.ErrCode.vSubscriptionHasExpired, "ExpiredSubscription"},
            {AdskOAuth.Error.ErrCode.vUnentitled, "NoSubscription"}, 
		};
        #endregion Private data

        public enum UIStyles
        {
            Subscription = 1,
            Vasari = 0
        }
    }
}
