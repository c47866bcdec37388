using System.Windows.Forms;
using Xunit;

namespace ChildBrowser.Tests
{
    // Through MainForm's own WebBrowser and the web engine stand-in, against the site stand-in.
    public class NavigationTests
    {
        [Fact]
        public void AddressBarLoadsThePage()
        {
            using (Dialogs dialogs = new Dialogs())
            using (MainForm form = Private.Start("about:blank", "parent"))
            {
                ToolStripTextBox address = Private.Get<ToolStripTextBox>(form, "TextBoxAddress");
                address.Text = "http://127.0.0.1:8080/catalog/zoo.html";
                Private.Call(form, "textBoxAddress_KeyDown", address, new KeyEventArgs(Keys.Return));
                Assert.True(Private.Loaded(form, "Зоопарк"), form.Text);
                Assert.Equal("http://127.0.0.1:8080/catalog/zoo.html", address.Text);
                // An engine reports a finished download as -1
                Private.Call(form, "WebBrowserEx1_ProgressChanged", form, new WebBrowserProgressChangedEventArgs(-1, 100));
            }
        }
    }
}
