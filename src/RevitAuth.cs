using AdskOAuth;

namespace SubscriptionService
{
    /// <summary>
    /// RevitAuth is the Revit-specific subclass of the generic AdskSSOAuth class.
    /// 
    /// It uses a Revit-specific consumer key and secret, and it adds
    /// methods that show the authorization form or authorize
    /// with a given user name and password.
    /// </summary>
    public class RevitAuth : AdskSSOAuth, IRevitAuth
    {
        // Revit uses its own consumer key/secret pair.
        private static readonly string RevitArchitectureKey = @"YOUR_CONSUMER_KEY";
        /// <summary>
        /// These are placeholder defaults. Real credentials come through the two-argument
        /// constructor.
        /// </summary>
        private static readonly string RevitArchitectureSecret = @"YOUR_CONSUMER_SECRET";
        private string _consumerKey;
        /// <summary>
        /// Remains null unless the three-argument constructor is used. It is passed as-is to the
        /// login controller and to credential authorization.
        /// </summary>
        private string _requiredEntitlementsSubstring;

        public RevitAuth() : this(RevitArchitectureKey, RevitArchitectureSecret)
        {
        }

        public RevitAuth(string consumerKey, string consumerSecret) : base(consumerKey, consumerSecret)
        {
            _consumerKey = consumerKey;
        }

        /// <summary>
        /// Construct RevitAuth with a specified _requiredEntitlementsSubstring.
        /// </summary>
        public RevitAuth(string consumerKey, string consumerSecret, string requiredEntitlementsSubstring)
            : base(consumerKey, consumerSecret)
        {
            _consumerKey = consumerKey;
            _requiredEntitlementsSubstring = requiredEntitlementsSubstring;
        }

        /// <summary>
        /// Same as the UiStyle overload, but hard-coded with UIStyles.Subscription.
        /// </summary>
        public bool ShowAuthorizeUI(int localeId)
        {
            return ShowAuthorizeUI(localeId, LoginController.UIStyles.Subscription);
        }
        /// <summary>
        /// Show the UI and authenticate through the login controller.
        /// </summary>
        /// <param name="localeId">LocalID for i10n</param>
        /// <param name="UiStyle">The style of the login UI</param>
        /// <returns>The result of the login controller's form-based authorization</returns>
        public bool ShowAuthorizeUI(int localeId, LoginController.UIStyles UiStyle)
        {
            // Blocks on the modal form and returns its authorization result.
            LoginController lc = new LoginController(this, localeId,
                this._requiredEntitlementsSubstring, UiStyle);
            return lc.AuthorizeUsingForm();
        }

        /// <summary>
        /// Provide direct access to the consumer key the constructor used.
        /// </summary>
        /// <returns>Consumer Key string for external libraries</returns>
        public string GetConsumerKey()
        {
            return _consumerKey;
        }

        /// <summary>
        /// The caller could also check IsAuthorized and then GetAccessKeySecret().
        /// </summary>
        /// <returns>The access key after a successful authorization, else an empty string if not authorized</returns>
        public string GetAccessKey()
        {
            // A caller that has not been authorized gets an empty string rather than an exception.
            if (IsAuthorized)
            {
                string theAccessKey, theAccessSecret;
                GetAccessKeySecret(out theAccessKey, out theAccessSecret);
                return theAccessKey;
            }
            else
            {
                return string.Empty;
            }
        }

        public class UserCredentials : IUserCredentials // for SSO Authorize
        {
            public string Name { get; set; }
            public string Password { get; set; }
            public bool IsPersistent { get; set; }
        }

        /// <summary>
        /// Authorize with the given user name and password, without persisting them.
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns>true if the authorization succeeded</returns>
        public bool Authorize(string username, string password)
        {
            // IsPersistent is false, so these credentials are not kept for later sessions.
            UserCredentials uc = new RevitAuth.UserCredentials
                { Name = username, Password = password, IsPersistent = false, };
            Error err = AuthorizeWithUserCredentials(uc, this._requiredEntitlementsSubstring);
            // Any error code other than S_SUCCESS gives false. The error details are not passed to
            // the caller.
            return (err.Code == Error.ErrCode.S_SUCCESS);
        }

    }
}
