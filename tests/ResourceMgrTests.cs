using System;
using Xunit;

namespace SubscriptionService.Tests
{
    public class ResourceMgrTests
    {
        [Fact]
        public void ALocaleWithoutSatelliteFallsBackToTheNeutralResources()
        {
            Globalization.ResourceMgr.LocalizeResourceManager(1036);
            Globalization.ResourceMgr resources = Globalization.ResourceMgr.GetInstance();
            Assert.Equal("User Name", resources.GetStringById("FormSubscriptionsServicesLogin_UserName"));
            Assert.NotNull(resources.GetIconById("Help"));
        }

        [Fact]
        public void UnknownAndEmptyIdsThrow()
        {
            Globalization.ResourceMgr resources = Globalization.ResourceMgr.GetInstance();
            Assert.Throws<Exception>(() => resources.GetStringById("NoSuchString"));
            Assert.Throws<ArgumentNullException>(() => resources.GetStringById(" "));
            Assert.Throws<Exception>(() => resources.GetIconById("FormSubscriptionsServicesLogin_OK"));
            Assert.Throws<Exception>(() => resources.GetComponentResourceMgr(typeof(Factory)).ApplyResources(new object(), "x"));
        }
    }
}
