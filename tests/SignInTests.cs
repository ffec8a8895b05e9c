using System;
using System.IO;
using Xunit;

// The dialogs are modal and the accounts setting is process-wide: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SubscriptionService.Tests
{
    public class SignInTests
    {
        [Fact]
        public void AuthorizeSignsInOnlyAGoodEntitledAccount()
        {
            Accounts.Use();
            IRevitAuth auth = Factory.GetRevitAuth("key", "secret", "Revit");
            Assert.True(auth.Authorize("alice", "alice-pw"));
            Assert.NotEmpty(auth.GetAccessKey());
            Assert.Equal("key", auth.GetConsumerKey());

            Assert.False(auth.Authorize("alice", "wrong"));
            Assert.Equal(string.Empty, auth.GetAccessKey());
            Assert.False(auth.Authorize("bob", "bob-pw"));
        }
    }

    static class Accounts
    {
        /// <summary>Points the sign-in service at a new accounts file, with nobody remembered.</summary>
        public static string Use()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "accounts.txt");
            File.WriteAllText(path, "alice alice-pw Revit,Vasari 2099-12-31\nbob bob-pw Vasari 2099-12-31\ncarol carol-pw Revit 2020-01-31\n");
            Environment.SetEnvironmentVariable("ADSKOAUTH_ACCOUNTS", path);
            return path;
        }
    }
}
