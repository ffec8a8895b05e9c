using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SubscriptionService.Tests
{
    /// <summary>
    /// Drives a modal dialog from the UI thread's idle events: each step runs once on the open
    /// dialog, one step per idle event. A step that throws closes the dialog, and the exception is
    /// thrown again once the dialog has returned.
    /// </summary>
    static class DialogDriver
    {
        public static TResult Run<TResult>(Func<TResult> showDialog, params Action<Form>[] steps)
        {
            int next = 0;
            Exception failure = null;
            EventHandler onIdle = (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (form == null || next >= steps.Length)
                {
                    return;
                }
                try
                {
                    steps[next++](form);
                }
                catch (Exception ex)
                {
                    failure = ex;
                    next = steps.Length;
                    form.Close();
                }
            };
            Application.Idle += onIdle;
            try
            {
                TResult result = showDialog();
                if (failure != null)
                {
                    throw new Exception("A step on the dialog failed", failure);
                }
                Assert.Equal(steps.Length, next);
                return result;
            }
            finally
            {
                Application.Idle -= onIdle;
            }
        }

        public static T Find<T>(this Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void SignIn(this Form form, string name, string password)
        {
            form.Find<TextBox>("textBox_UserName").Text = name;
            form.Find<TextBox>("textBox_Password").Text = password;
            form.Find<Button>("button_OK").PerformClick();
        }

        /// <summary>The text of the login dialog's error label, or null while it is hidden.</summary>
        public static string ShownError(this Form form)
        {
            Label error = form.Find<Label>("label_ErrorInfo");
            return error.Visible ? error.Text : null;
        }
    }
}
