/*
 * Drives the sign-in and expiration dialogs end to end through DialogDriver, with accounts set up
 * by Accounts.Use and checked by the stub sign-in library. Each test opens a dialog for locale
 * 1033, acts on the shown form, then checks the dialog's boolean result and what the auth object
 * or form holds afterwards. Refusals are matched by the exact English message the dialog shows, so
 * changing a resource text or the mapping from error to message breaks these tests.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SubscriptionService.Tests
{
    public class DialogTests
    {
        [Fact]
        public void SubscriptionDialogSignsInAndShowsAWrongPassword()
        {
            Accounts.Use();
            IRevitAuth auth = Factory.GetRevitAuth();
            Assert.True(DialogDriver.Run(() => auth.ShowAuthorizeUI(1033),
                form =>
                {
                    Assert.IsType<FormSubscriptionsServicesLogin>(form);
                    form.SignIn("alice", "alice-pw");
                }));
            Assert.NotEmpty(auth.GetAccessKey());

            // A fresh auth object is taken so nothing from the first sign-in is reused.
            auth = Factory.GetRevitAuth();
            Assert.False(DialogDriver.Run(() => auth.ShowAuthorizeUI(1033),
                form => form.SignIn("alice", "wrong"),
                form =>
                {
                    // A wrong password is expected to leave the dialog open with its message
                    // shown; only Cancel ends it, and the result is then false.
                    Assert.True(form.Visible);
                    Assert.Equal("Unknown User Name or Password.", form.ShownError());
                    form.Find<Button>("button_Cancel").PerformClick();
                }));
        }

        [Fact]
        public void OlderStyleDialogSignsInAndClosesWithItsCloseLabel()
        {
            Accounts.Use();
            IRevitAuth auth = Factory.GetRevitAuth();
            Assert.True(DialogDriver.Run(() => auth.ShowAuthorizeUI(1033, LoginController.UIStyles.Vasari),
                form =>
                {
                    Assert.IsType<FormVasariSSOLogin>(form);
                    form.SignIn("alice", "alice-pw");
                }));
            Assert.NotEmpty(auth.GetAccessKey());

            auth = Factory.GetRevitAuth();
            Assert.False(DialogDriver.Run(() => auth.ShowAuthorizeUI(1033, LoginController.UIStyles.Vasari),
                form => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form.Find<Label>("label_Close"), new object[] { EventArgs.Empty })));
        }

        [Theory]
        [InlineData("key", null, "carol", true, "Subscription to Vendor Services has expired.  Please login again to renew.")]
        [InlineData("key", "Revit", "bob", true, "This account does not have Subscription Services permission.")]
        [InlineData("", null, "alice", true, "Subscription Services currently uavalible.  After a few moments please try again.")]
        [InlineData("key", null, "alice", false, "Unable to connect to Subscription Services. Please check your Internet connection.")]
        public void EachRefusalShowsItsOwnMessage(string consumerKey, string entitlement, string name, bool reachable, string message)
        {
            string accounts = Accounts.Use();
            if (!reachable)
            {
                File.Delete(accounts);
            }
            IRevitAuth auth = Factory.GetRevitAuth(consumerKey, "secret", entitlement);
            Assert.False(DialogDriver.Run(() => auth.ShowAuthorizeUI(1033),
                form => form.SignIn(name, name + "-pw"),
                form =>
                {
                    Assert.Equal(message, form.ShownError());
                    form.Find<Button>("button_Cancel").PerformClick();
                }));
        }

        [Fact]
        public void RememberMeFillsInTheNextDialogUntilCancel()
        {
            Accounts.Use();
            Assert.True(DialogDriver.Run(() => Factory.GetRevitAuth().ShowAuthorizeUI(1033),
                form =>
                {
                    // Ticking remember-me makes the stub write alice's name to its .lastuser file
                    // on success.
                    form.Find<CheckBox>("checkBox_RemeberMe").Checked = true;
                    form.SignIn("alice", "alice-pw");
                }));
            // The first later dialog is expected to be prefilled with alice; cancelling it is
            // expected to forget her, so the second starts with an empty name.
            foreach (string expected in new[] { "alice", string.Empty })
            {
                Assert.False(DialogDriver.Run(() => Factory.GetRevitAuth().ShowAuthorizeUI(1033),
                    form =>
                    {
                        Assert.Equal(expected, form.Find<TextBox>("textBox_UserName").Text);
                        form.Find<Button>("button_Cancel").PerformClick();
                    }));
            }
        }

        [Fact]
        public void ExpirationAlertShowsItsTextsAndCloses()
        {
            Globalization.ResourceMgr.LocalizeResourceManager(1033);
            FormServiceExpirationAlert alert = new FormServiceExpirationAlert();
            DialogDriver.Run(() => alert.ShowDialog(),
                form =>
                {
                    Assert.Equal("Vendor Services", form.Text);
                    Assert.Equal("Vendor Services", form.Find<Label>("label_Title").Text);
                    Assert.Equal("Your Vendor service may expire in 5 days.", form.Find<Label>("label_Description").Text);
                    Assert.Equal("here", form.Find<LinkLabel>("linkLabel_Here1").Text);
                    Assert.Equal("here", form.Find<LinkLabel>("linkLabel_Here2").Text);
                    Assert.Equal("Don't show this alert again", form.Find<CheckBox>("checkBox_DontShowAgain").Text);
                    Button close = form.Find<Button>("button_Close");
                    Assert.Equal("Close", close.Text);
                    close.PerformClick();
                });
            // Close is expected to hide the dialog, so once ShowDialog returns the form is no
            // longer visible.
            Assert.False(alert.Visible);
        }
    }
}
