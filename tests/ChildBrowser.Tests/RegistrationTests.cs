/*
 * Drives the Registration form's OK handler with login and password pairs and collects any dialog
 * texts. Refusals must show a message and leave the stored uid empty, while accepted credentials
 * must store a uid.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace ChildBrowser.Tests
{
    // Against the family site stand-in (stubs/start).
    public class RegistrationTests
    {
        private readonly Register.Register reg = new Register.Register();

        /// <summary>
        /// Fills both boxes and calls the click handler directly. All dialog texts come back joined
        /// with "|" so that one Contains check can search them.
        /// </summary>
        private string Register(string login, string password)
        {
            using (Registration form = new Registration())
            using (Dialogs dialogs = new Dialogs())
            {
                Private.Get<TextBox>(form, "TextBoxLogin").Text = login;
                Private.Get<TextBox>(form, "TextBoxPassword").Text = password;
                Private.Call(form, "ButtonOk_Click", form, EventArgs.Empty);
                return string.Join("|", dialogs.Texts);
            }
        }

        [Fact]
        public void AcceptedUidIsStoredAndRefusalsAreTold()
        {
            // The uid is cleared first, so the later empty check proves that the refusals wrote
            // nothing.
            reg.SetRegisterValue("uid", "");
            Assert.Contains("Введите логин", Register("", "semya"));
            Assert.Contains("Неверный логин или пароль", Register("ivanovy", "wrong"));
            Assert.Equal("", reg.GetRegisterValue("uid"));

            Register("ivanovy", "semya");
            Assert.Equal("2bde8ad339011141817b56ebb5ae85fbf5384fdd8d7579c8bd32f7122199262d", reg.GetRegisterValue("uid"));
        }
    }
}
