/*
 * Posts the entered login and password to registration.php on the host and port from the program
 * settings. A valid reply stores the returned identifier under "uid" in the registry and closes
 * the form with OK. Any other reply shows an error and leaves the form open for another try.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace ChildBrowser
{
    /// <summary>
    /// Регистрация браузера по логину и паролю семейной учетной записи.
    /// </summary>
    public partial class Registration : Form
    {
        private readonly SettingsBrowser ObjSettings = new SettingsBrowser();

        public Registration()
        {
            InitializeComponent();
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            // Nothing is sent while either field is empty.
            if (TextBoxLogin.Text.Length == 0 || TextBoxPassword.Text.Length == 0)
            {
                MessageBox.Show("Введите логин и пароль семейной учетной записи.", "Регистрация", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string sUrl = string.Format("http://{0}:{1}/child_account/registration.php", ObjSettings.ServerDomain, ObjSettings.MainPort);
            // EscapeDataString keeps characters such as '&' or '=' inside a password from
            // splitting the form fields.
            byte[] bData = Encoding.UTF8.GetBytes("login=" + Uri.EscapeDataString(TextBoxLogin.Text) +
                                                  "&password=" + Uri.EscapeDataString(TextBoxPassword.Text));
            string sResponce = new WebChildRequest().PostStrResponce(sUrl, bData);
            // This reply text from WebChildRequest is treated as a failed connection, not as a
            // refusal by the server.
            if (sResponce == "Invalid URL")
            {
                MessageBox.Show("Не удалось соединиться с сервером регистрации.", "Регистрация", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (sResponce.StartsWith("uid=") && sResponce.Trim().Length == 68)
            {
                new Register.Register().SetRegisterValue("uid", sResponce.Trim().Substring(4));
                MessageBox.Show("Браузер зарегистрирован.", "Регистрация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting DialogResult closes the modal form; the error branches leave it unset,
                // so the form stays open.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Регистрация отклонена: " + sResponce, "Регистрация", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
