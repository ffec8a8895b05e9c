/*
 * Hands out IRevitAuth objects built by RevitAuth, picking among its three constructors by whether
 * the caller supplies nothing, a key and secret, or those plus an entitlements substring.
 */
using System.Windows.Forms;

namespace SubscriptionService
{
    public class Factory
    {
        public static IRevitAuth GetRevitAuth()
        {
            return new RevitAuth();
        }

        public static IRevitAuth GetRevitAuth(string consumerKey, string consumerSecret)
        {
            return new RevitAuth(consumerKey, consumerSecret);
        }
        public static IRevitAuth GetRevitAuth(string consumerKey, string consumerSecret, string requiredEntitlementsSubstring)
        {
            return new RevitAuth(consumerKey, consumerSecret, requiredEntitlementsSubstring);
        }

    }
}
