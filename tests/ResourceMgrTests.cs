/*
 * Checks how the library's resource manager picks localized strings and icons for a Windows locale
 * id, and how it fails on bad ids. LocalizeResourceManager sets the locale that GetInstance then
 * serves, so a test that changes it must set 1033 again for the tests that follow.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using Xunit;

namespace SubscriptionService.Tests
{
    public class ResourceMgrTests
    {
        [Fact]
        public void ALocaleWithoutSatelliteFallsBackToTheNeutralResources()
        {
            // 1036 is French (France), for which no satellite exists, so lookups fall back to the
            // neutral English resources.
            Globalization.ResourceMgr.LocalizeResourceManager(1036);
            Globalization.ResourceMgr resources = Globalization.ResourceMgr.GetInstance();
            Assert.Equal("User Name", resources.GetStringById("FormSubscriptionsServicesLogin_UserName"));
            Assert.NotNull(resources.GetIconById("Help"));
        }

        [Fact]
        public void ALocaleWithOnlyAParentCultureSatelliteUsesIt()
        {
            // Builds an nl satellite assembly at run time in the nl folder beside the library, in
            // the folder and file layout the resource loader probes; it holds only the user-name
            // string.
            string dir = Path.Combine(Path.GetDirectoryName(typeof(Factory).Assembly.Location), "nl");
            Directory.CreateDirectory(dir);
            AssemblyBuilder satellite = AppDomain.CurrentDomain.DefineDynamicAssembly(
                new AssemblyName("SubscriptionService.resources") { CultureInfo = new CultureInfo("nl") },
                AssemblyBuilderAccess.Save, dir);
            satellite.DefineDynamicModule("SubscriptionService.resources.dll", "SubscriptionService.resources.dll")
                .DefineResource("SubscriptionService.Properties.Resources.nl.resources", string.Empty)
                .AddResource("FormSubscriptionsServicesLogin_UserName", "Gebruikersnaam");
            satellite.Save("SubscriptionService.resources.dll");
            try
            {
                // 2067 is Dutch (Belgium); with no nl-BE satellite, the lookup falls back to the
                // parent culture nl.
                Globalization.ResourceMgr.LocalizeResourceManager(2067);
                Assert.Equal("Gebruikersnaam", Globalization.ResourceMgr.GetInstance().GetStringById("FormSubscriptionsServicesLogin_UserName"));
            }
            finally
            {
                // Deleting the file and returning to 1033 keeps later tests from getting Dutch
                // text.
                File.Delete(Path.Combine(dir, "SubscriptionService.resources.dll"));
                Globalization.ResourceMgr.LocalizeResourceManager(1033);
            }
        }

        [Fact]
        public void UnknownAndEmptyIdsThrow()
        {
            Globalization.ResourceMgr resources = Globalization.ResourceMgr.GetInstance();
            // xUnit's Assert.Throws matches the exact type, so these expect a plain Exception and
            // no subclass; a blank id instead gives ArgumentNullException.
            Assert.Throws<Exception>(() => resources.GetStringById("NoSuchString"));
            Assert.Throws<ArgumentNullException>(() => resources.GetStringById(" "));
            // An id that names a string, asked for as an icon, also fails.
            Assert.Throws<Exception>(() => resources.GetIconById("FormSubscriptionsServicesLogin_OK"));
            Assert.Throws<Exception>(() => resources.GetComponentResourceMgr(typeof(Factory)).ApplyResources(new object(), "x"));
            // Only FormServiceExpirationAlert has resources ending in this type's name.
            Assert.Throws<Exception>(() => resources.GetComponentResourceMgr(typeof(ExpirationAlert)).ApplyResources(new object(), "x"));
        }
    }

    /// <summary>
    /// Has no members; only its name matters to the test above.
    /// </summary>
    class ExpirationAlert
    {
    }
}
