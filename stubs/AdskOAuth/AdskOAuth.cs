// Stand-in for AdskOAuth, the client library of the outside subscription sign-in service, which
// can't be had here. It holds only the members that SubscriptionService calls. Instead of asking
// the service, it checks the accounts listed in the plain text file whose path is in the
// environment variable ADSKOAUTH_ACCOUNTS, one account a line, fields separated by white space:
//     name password entitlement1,entitlement2 yyyy-MM-dd
// The last field is the day the subscription ends. The name of a user who asks to be remembered
// is kept in the file "<accounts file>.lastuser".
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace AdskOAuth
{
    public interface IUserCredentials
    {
        string Name { get; }
        string Password { get; }
        bool IsPersistent { get; }
    }

    public class Error
    {
        public enum ErrCode
        {
            S_SUCCESS = 0,
            vNoError = S_SUCCESS,
            vWrongPassword,
            vCannotActivateSession,
            vCannotConnectToServer,
            vSubscriptionHasExpired,
            vUnentitled,
        }

        public Error(ErrCode code)
        {
            Code = code;
        }

        public ErrCode Code { get; private set; }

        public string Description
        {
            get
            {
                switch (Code)
                {
                    case ErrCode.vNoError: return "No error.";
                    case ErrCode.vWrongPassword: return "The user name or password is wrong.";
                    case ErrCode.vCannotActivateSession: return "The sign-in session could not be activated.";
                    case ErrCode.vCannotConnectToServer: return "The sign-in service could not be reached.";
                    case ErrCode.vSubscriptionHasExpired: return "The subscription has expired.";
                    case ErrCode.vUnentitled: return "The account is not entitled to this product.";
                    default: return "Unknown error " + (int)Code + ".";
                }
            }
        }
    }

    public interface IAdskSSOAuth
    {
        bool IsAuthorized { get; }
        /// <summary>The remembered user name, or an empty string.</summary>
        string LastAuthorizingUser { get; }
        void GetAccessKeySecret(out string accessKey, out string accessSecret);
        Error AuthorizeWithUserCredentials(IUserCredentials credentials);
        Error AuthorizeWithUserCredentials(IUserCredentials credentials, string requiredEntitlementsSubstring);
        void RevokePersistence();
    }

    public class AdskSSOAuth : IAdskSSOAuth
    {
        private const string AccountsVariable = "ADSKOAUTH_ACCOUNTS";

        private readonly string _consumerKey;
        private readonly string _consumerSecret;
        private string _accessKey = string.Empty;
        private string _accessSecret = string.Empty;

        public AdskSSOAuth(string consumerKey, string consumerSecret)
        {
            _consumerKey = consumerKey;
            _consumerSecret = consumerSecret;
        }

        public bool IsAuthorized { get; private set; }

        public string LastAuthorizingUser
        {
            get
            {
                string path = LastUserPath;
                return path != null && File.Exists(path) ? File.ReadAllText(path).Trim() : string.Empty;
            }
        }

        public void GetAccessKeySecret(out string accessKey, out string accessSecret)
        {
            accessKey = _accessKey;
            accessSecret = _accessSecret;
        }

        public Error AuthorizeWithUserCredentials(IUserCredentials credentials)
        {
            return AuthorizeWithUserCredentials(credentials, null);
        }

        public Error AuthorizeWithUserCredentials(IUserCredentials credentials, string requiredEntitlementsSubstring)
        {
            IsAuthorized = false;
            _accessKey = _accessSecret = string.Empty;

            string[] accounts;
            try
            {
                accounts = File.ReadAllLines(Environment.GetEnvironmentVariable(AccountsVariable));
            }
            catch (Exception)
            {
                return new Error(Error.ErrCode.vCannotConnectToServer);
            }
            if (string.IsNullOrEmpty(_consumerKey) || string.IsNullOrEmpty(_consumerSecret))
            {
                return new Error(Error.ErrCode.vCannotActivateSession);
            }

            string[] account = accounts
                .Select(line => line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                .FirstOrDefault(fields => fields.Length == 4 && fields[0] == credentials.Name && fields[1] == credentials.Password);
            if (account == null)
            {
                return new Error(Error.ErrCode.vWrongPassword);
            }
            if (DateTime.ParseExact(account[3], "yyyy-MM-dd", CultureInfo.InvariantCulture) < DateTime.Today)
            {
                return new Error(Error.ErrCode.vSubscriptionHasExpired);
            }
            if (requiredEntitlementsSubstring != null
                && !account[2].Split(',').Any(entitlement => entitlement.Contains(requiredEntitlementsSubstring)))
            {
                return new Error(Error.ErrCode.vUnentitled);
            }

            IsAuthorized = true;
            _accessKey = Guid.NewGuid().ToString("N");
            _accessSecret = Guid.NewGuid().ToString("N");
            if (credentials.IsPersistent)
            {
                File.WriteAllText(LastUserPath, credentials.Name);
            }
            return new Error(Error.ErrCode.vNoError);
        }

        public void RevokePersistence()
        {
            string path = LastUserPath;
            if (path != null && File.Exists(path))
            {
                File.Delete(path);
            }
        }

        private static string LastUserPath
        {
            get
            {
                string accounts = Environment.GetEnvironmentVariable(AccountsVariable);
                return string.IsNullOrEmpty(accounts) ? null : accounts + ".lastuser";
            }
        }
    }
}
