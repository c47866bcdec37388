/*
 * Checks the main window's navigation, search, cabinet, favourites, banner, skin and update
 * commands. Each test uses a fresh temporary targetdir, a fixed uid and an empty chuid in the
 * register. Most tests start the window as "about:blank parent", load pages by filling the address
 * box and calling buttonGo_Click, and then wait for the caption. Private handlers are reached
 * through the Private reflection helpers, and Dialogs cancels any modal box. Favourites are read
 * back from the uid's .fvt file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Updategl;
using Xunit;

namespace ChildBrowser.Tests
{
    // The main window's other commands, through MainForm's own handlers, against the stand-ins.
    public class MainWindowTests : IDisposable
    {
        private const string Uid = "2bde8ad339011141817b56ebb5ae85fbf5384fdd8d7579c8bd32f7122199262d";
        private const string Zoo = "http://127.0.0.1:8080/catalog/zoo.html";
        private const string Books = "http://127.0.0.1:8080/catalog/books.html";

        private readonly Register.Register reg = new Register.Register();
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";
        private readonly Dialogs dialogs = new Dialogs();
        /// <summary>
        /// Not readonly: each test creates its own window, and the update test creates none, hence
        /// the null check in Dispose.
        /// </summary>
        private MainForm form;

        public MainWindowTests()
        {
            Directory.CreateDirectory(dir);
            reg.SetRegisterValue("targetdir", dir);
            reg.SetRegisterValue("uid", Uid);
            // Every test starts from an empty chuid. With it, a plain start is expected to show
            // the family entry page in child mode.
            reg.SetRegisterValue("chuid", "");
        }

        public void Dispose()
        {
            if (form != null) form.Dispose();
            dialogs.Dispose();
        }

        private void Go(string url, string title)
        {
            Private.Get<ToolStripTextBox>(form, "TextBoxAddress").Text = url;
            Private.Call(form, "buttonGo_Click", form, EventArgs.Empty);
            // The caption is the failure message, so a failed wait shows which page the window
            // reached.
            Assert.True(Private.Loaded(form, title), form.Text);
        }

        [Fact]
        public void StartOpensTheFamilyPageInChildMode()
        {
            // No arguments, as when the program is started plainly.
            form = Private.Start();
            Assert.True(Private.Loaded(form, "Семейный вход"));
            Assert.Equal("детский режим", Private.Get<ToolStripStatusLabel>(form, "ToolStripStatusMode").Text);
        }

        [Fact]
        public void BackForwardSearchAndCabinet()
        {
            form = Private.Start("about:blank", "parent");
            Go(Zoo, "Зоопарк");
            Go(Books, "Детские книги");
            // Back and Forward walk the two history entries the loads above made.
            Private.Call(form, "btnGoBack_Click", form, EventArgs.Empty);
            Assert.True(Private.Loaded(form, "Зоопарк"));
            Private.Call(form, "btnGoForward_Click", form, EventArgs.Empty);
            Assert.True(Private.Loaded(form, "Детские книги"));

            Private.Get<ToolStripTextBox>(form, "tsSearch").Text = "сказки";
            Private.Call(form, "tsFindButton_Click", form, EventArgs.Empty);
            Assert.True(Private.Loaded(form, "Поиск: сказки"));
            Private.Call(form, "tsCabinet_Click", form, EventArgs.Empty);
            Assert.True(Private.Loaded(form, "Личный кабинет"));
        }

        [Fact]
        public void FavouritesAreAddedListedAndDeleted()
        {
            form = Private.Start("about:blank", "parent");
            Go(Zoo, "Зоопарк");
            Private.Call(form, "AddFavorites_Click", form, EventArgs.Empty);
            Go(Books, "Детские книги");
            Private.Call(form, "AddFavorites_Click", form, EventArgs.Empty);
            // One line per favourite, url!title, in the order added.
            Assert.Equal(new[] { Zoo + "!Зоопарк", Books + "!Детские книги" }, File.ReadAllLines(dir + Uid + ".fvt"));
            Assert.Equal(5, Private.Get<ToolStripMenuItem>(form, "FavoriteItems").DropDownItems.Count);

            using (EditFavorite edit = new EditFavorite())
            {
                // Checking the first entry and deleting removes the first line, Zoo, and leaves
                // Books.
                Private.Get<CheckedListBox>(edit, "ListFavorites").SetItemChecked(0, true);
                Private.Call(edit, "ButtonDelete_Click", edit, EventArgs.Empty);
            }
            Assert.Equal(new[] { Books + "!Детские книги" }, File.ReadAllLines(dir + Uid + ".fvt"));
        }

        [Fact]
        public void BannerColumnTakesTheBannerSize()
        {
            form = Private.Start("about:blank", "parent");
            Private.Call(form, "ShowBanner", "0");
            TableLayoutPanel table = Private.Get<TableLayoutPanel>(form, "TableLayoutPanel1");
            // The width is polled through WaitFor for up to ten seconds.
            Assert.True(Private.WaitFor(() => table.ColumnStyles[1].Width == 180));
        }

        [Fact]
        public void ChosenSkinIsKeptAndAppliedAtStart()
        {
            using (Skins skins = new Skins())
            {
                // The form lists the Skins folder beside the program, not beside the test host
                ListBox list = Private.Get<ListBox>(skins, "ListBoxSkins");
                // Selects the item at the index Add returns.
                list.SelectedIndex = list.Items.Add("Classic");
                Private.Call(skins, "ButtonOk_Click", skins, EventArgs.Empty);
                // The dialog stores the chosen skin's path under the register value "skin".
                Assert.Equal(skins.SkinPath, reg.GetRegisterValue("skin"));
            }
            // A new window started with this skin is expected to paint MainStrip #DCE8F8.
            reg.SetRegisterValue("skin", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Skins", "Classic"));
            form = Private.Start("about:blank", "parent");
            Assert.Equal(ColorTranslator.FromHtml("#DCE8F8"), Private.Get<ToolStrip>(form, "MainStrip").BackColor);
            // Cleared so that later windows start without a skin.
            reg.SetRegisterValue("skin", "");
        }

        [Fact]
        public void UpdateIsDownloadedIntoTheChosenFolder()
        {
            // Fetches from the FTP host localhost, folder update, into the test folder.
            using (ProgressUpdate progress = new ProgressUpdate(dir, "localhost", "update"))
            {
                progress.Show();
                // Close is enabled only when the download has ended, whether it succeeded or
                // failed. The label text then serves as the assert message, showing the error if
                // the file is missing.
                Assert.True(Private.WaitFor(() => Private.Get<Button>(progress, "ButtonClose").Enabled));
                Assert.True(File.Exists(dir + "norriro-1.0.1.zip"), Private.Get<Label>(progress, "LabelState").Text);
            }
        }
    }
}
