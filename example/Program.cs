/*
 * Runs one command-line command against the sign-in library and turns the result into an exit
 * code: 0 when authorized, 1 when refused, 2 for an unrecognized command line. login and authorize
 * both build an IRevitAuth through CreateAuth and report through Print, while alert only sets the
 * resource locale and shows the expiration dialog, so it needs no credentials.
 */
using System;

namespace SubscriptionService.Example
{
    /// <summary>
    /// Does the host program's part: creates the library's classes through Factory and calls them.
    ///     login [subscription|vasari] [localeId]
    ///     authorize name password
    ///     alert [localeId]
    /// CONSUMER_KEY and CONSUMER_SECRET, and REQUIRED_ENTITLEMENT beside them, choose the Factory
    /// overload.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The dialogs are Windows Forms, which need a single-threaded apartment on the calling
        /// thread.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            string command = args.Length > 0 ? args[0] : string.Empty;
            if (command == "login")
            {
                // Style names match case-insensitively, so "vasari" selects Vasari; an unknown
                // name throws ArgumentException instead of reaching the usage message.
                LoginController.UIStyles style = args.Length > 1
                    ? (LoginController.UIStyles)Enum.Parse(typeof(LoginController.UIStyles), args[1], true)
                    : LoginController.UIStyles.Subscription;
                IRevitAuth auth = CreateAuth();
                // The locale defaults to 1033 when omitted; a non-numeric value throws
                // FormatException.
                return Print(auth, auth.ShowAuthorizeUI(args.Length > 2 ? int.Parse(args[2]) : 1033, style));
            }
            // Exactly three arguments are required; any other count falls through to the usage
            // message.
            if (command == "authorize" && args.Length == 3)
            {
                IRevitAuth auth = CreateAuth();
                return Print(auth, auth.Authorize(args[1], args[2]));
            }
            if (command == "alert")
            {
                Globalization.ResourceMgr.LocalizeResourceManager(args.Length > 1 ? int.Parse(args[1]) : 1033);
                new FormServiceExpirationAlert().ShowDialog();
                return 0;
            }
            Console.Error.WriteLine("usage: login [subscription|vasari] [localeId] | authorize name password | alert [localeId]");
            return 2;
        }

        static IRevitAuth CreateAuth()
        {
            string key = Environment.GetEnvironmentVariable("CONSUMER_KEY");
            string secret = Environment.GetEnvironmentVariable("CONSUMER_SECRET");
            string entitlement = Environment.GetEnvironmentVariable("REQUIRED_ENTITLEMENT");
            // Unless both key and secret are set, the parameterless overload is used and
            // REQUIRED_ENTITLEMENT is ignored even when set.
            if (key == null || secret == null)
            {
                return Factory.GetRevitAuth();
            }
            return entitlement == null
                ? Factory.GetRevitAuth(key, secret)
                : Factory.GetRevitAuth(key, secret, entitlement);
        }

        /// <summary>
        /// Prints the keys after a refusal too, so the output always shows what the auth object
        /// holds.
        /// </summary>
        static int Print(IRevitAuth auth, bool authorized)
        {
            Console.WriteLine("Authorized: " + authorized);
            Console.WriteLine("Consumer key: " + auth.GetConsumerKey());
            Console.WriteLine("Access key: " + auth.GetAccessKey());
            return authorized ? 0 : 1;
        }
    }
}
