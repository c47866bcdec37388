/*
 * Drives the main window's family features by reflection: site checks through CheckSite, family
 * entry through EnterFamily, and the daily time limit. For the limit, a child_check reply is
 * passed to SetDurationRegister and timerDuration_Tick is called, and the result is read back from
 * the child's .dur file. Each test gets a fresh temporary targetdir, fixed uid and chuid register
 * values, and a window started as "about:blank child". Dialogs cancels and records every modal
 * box. The register is shared by all tests, which run one at a time.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ChildBrowser.Tests
{
    // Through MainForm, against the family site stand-in (stubs/site/family.json).
    public class FamilyTests : IDisposable
    {
        private const string Site = "http://localhost:8080/child_account/";
        private const string Uid = "2bde8ad339011141817b56ebb5ae85fbf5384fdd8d7579c8bd32f7122199262d";
        private const string Parent = "aac7b30fd89fd7bd0372b7b496ea0146ccdb934883bfc7d7de601c4278b83027";
        private const string Masha = "006ddeaa3cb562b49e5bd82a7634a826658ff3ed4af3d44bc780566017a3be36";
        private const string Petya = "49ad4c40068cf7de4acc88876ae7a592a638af083bcbc035c3a2c478526fd1ba";

        private readonly Register.Register reg = new Register.Register();
        /// <summary>
        /// Ends in a slash because paths are built by plain concatenation, as in DurationFile.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";
        private readonly Dialogs dialogs = new Dialogs();
        private readonly MainForm form;

        public FamilyTests()
        {
            Directory.CreateDirectory(dir);
            reg.SetRegisterValue("targetdir", dir);
            reg.SetRegisterValue("uid", Uid);
            // The chuid names the child whose .dur file and site checks the tests look at.
            reg.SetRegisterValue("chuid", Masha);
            form = Private.Start("about:blank", "child");
            // about:blank has no title, so the caption is the suffix alone. Waiting for it ensures
            // the first load is done before a test runs.
            Assert.True(Private.Loaded(form, ""));
        }

        public void Dispose()
        {
            form.Dispose();
            dialogs.Dispose();
        }

        private string DurationFile
        {
            // Trim drops the newline that the tests write after the line.
            get { return File.ReadAllText(dir + Masha + ".dur").Trim(); }
        }

        [Fact]
        public void ControlServiceVerdicts()
        {
            // The address bar's way: a blocked site is checked whatever words its address holds
            Private.Get<ToolStripTextBox>(form, "TextBoxAddress").Text = "http://127.0.0.1:8080/catalog/games.html?javascript";
            Private.Call(form, "buttonGo_Click", form, EventArgs.Empty);
            Assert.True(Private.Loaded(form, "Сайт запрещен"), form.Text);

            // The tests expect 2 for an allowed catalog page and 0 for the blocked one. The
            // blocked one also loads the "Сайт запрещен" page.
            Assert.Equal(2, Private.Call(form, "CheckSite", "http://127.0.0.1:8080/catalog/zoo.html"));

            Assert.Equal(0, Private.Call(form, "CheckSite", "http://127.0.0.1:8080/catalog/games.html"));
            Assert.True(Private.Loaded(form, "Сайт запрещен"));

            // With the parent's id as chuid, the check gives 0 and the window raises a message box
            // containing "Ошибка 230", which Dialogs records.
            Private.Set(form, "SFieldChuid", Parent);
            Assert.Equal(0, Private.Call(form, "CheckSite", "http://127.0.0.1:8080/catalog/zoo.html"));
            Assert.Contains("Ошибка 230", string.Join("|", dialogs.Texts));

            // In parent mode the blocked page passes.
            Private.Set(form, "BParentMode", true);
            Assert.Equal(2, Private.Call(form, "CheckSite", "http://127.0.0.1:8080/catalog/games.html"));
        }

        [Fact]
        public void FamilyEntryAsChildAndAsParent()
        {
            Private.Call(form, "EnterFamily", Site + "family_entry.php?cui=" + Masha);
            Assert.True(Private.Loaded(form, "Детская страница"));
            Assert.Equal(Masha, reg.GetRegisterValue("chuid"));
            Assert.False(Private.Get<bool>(form, "BParentMode"));

            // Cleared before each further entry, so each EnterFamily call starts as the first one
            // did.
            Private.Set(form, "BFamilyEnter", false);
            Private.Call(form, "EnterFamily", Site + "family_entry.php?cui=" + Parent);
            Assert.True(Private.Loaded(form, "Вход родителя"));
            Assert.False(Private.Get<bool>(form, "BParentMode"));

            Private.Set(form, "BFamilyEnter", false);
            // With p=papa the parent id switches to parent mode. Without it, only the parent login
            // page appears and the mode stays child.
            Private.Call(form, "EnterFamily", Site + "family_entry.php?cui=" + Parent + "&p=papa");
            Assert.True(Private.Loaded(form, "Родительская страница"));
            Assert.True(Private.Get<bool>(form, "BParentMode"));
            Assert.Equal("родительский режим", Private.Get<ToolStripStatusLabel>(form, "ToolStripStatusMode").Text);
        }

        private bool CheckChild(string chuid)
        {
            // tm is the current Unix time in whole seconds.
            string reply = new WebChildRequest().GetStrResponce(Site + "child_check.php?cui=" + chuid + "&tm=" +
                (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds);
            // The tests expect true once the used time has reached the limit and false before.
            return (bool)Private.Call(form, "SetDurationRegister", reply);
        }

        [Fact]
        public void TimeWindowLimitAndNewDay()
        {
            Assert.False(CheckChild(Masha));
            // The file holds limit!used!day. A first check writes a two-hour limit, nothing used
            // and today.
            Assert.Equal("02:00:00!00:00:00!" + DateTime.Today, DurationFile);

            // One tick adds one minute: 00:00:00 becomes 00:01:00.
            Private.Call(form, "timerDuration_Tick", form, EventArgs.Empty);
            Assert.Equal("02:00:00!00:01:00!" + DateTime.Today, DurationFile);

            // A day-old file with 01:30:00 used is reset to zero used for today.
            File.WriteAllText(dir + Masha + ".dur", "02:00:00!01:30:00!" + DateTime.Today.AddDays(-1) + "\n");
            Assert.False(CheckChild(Masha));
            Assert.Equal("02:00:00!00:00:00!" + DateTime.Today, DurationFile);

            // Used equal to the limit, 02:00:00 of 02:00:00, ends the session and shows "Время
            // вышло".
            File.WriteAllText(dir + Masha + ".dur", "02:00:00!02:00:00!" + DateTime.Today + "\n");
            Assert.True(CheckChild(Masha));
            Assert.True(Private.Loaded(form, "Время вышло"));

            Assert.True(CheckChild(Petya));
        }

        [Fact]
        public void TimerEndsTheSessionAtTheLimit()
        {
            Assert.False(CheckChild(Masha));
            File.WriteAllText(dir + Masha + ".dur", "02:00:00!02:00:00!" + DateTime.Today + "\n");
            // A tick when the limit is already reached ends the session: the page loads,
            // IsEndOfDuration is set and the address box is disabled.
            Private.Call(form, "timerDuration_Tick", form, EventArgs.Empty);
            Assert.True(Private.Loaded(form, "Время вышло"));
            Assert.True(Private.Get<bool>(form, "IsEndOfDuration"));
            Assert.False(Private.Get<ToolStripTextBox>(form, "TextBoxAddress").Enabled);
        }
    }
}
