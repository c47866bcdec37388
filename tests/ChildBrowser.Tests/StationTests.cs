/*
 * Tests CheckStation's reading of the stored uid, the result codes of
 * ValidateUrl.ValidateRequestUrl, and SkinManager loading a skin folder. Each uid case sets the
 * register value before it builds a fresh CheckStation. The skin test writes a folder that holds
 * only part of a skin, so the other values must fall back to those of a default SkinManager.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ThemeManager;
using Xunit;

namespace ChildBrowser.Tests
{
    public class StationTests
    {
        private readonly Register.Register reg = new Register.Register();

        [Fact]
        public void FirstStartAndDamagedUid()
        {
            // An empty uid counts as a first start but not as damaged.
            reg.SetRegisterValue("uid", "");
            Assert.True(new CheckStation().IsFirstStart);
            Assert.False(new CheckStation().IsDamageUid);

            // A 14-character uid is no longer a first start, but it is reported as damaged.
            reg.SetRegisterValue("uid", "2bde8ad3390111");
            Assert.False(new CheckStation().IsFirstStart);
            Assert.True(new CheckStation().IsDamageUid);

            // A 64-character uid passes the damage check.
            reg.SetRegisterValue("uid", new string('a', 64));
            Assert.False(new CheckStation().IsDamageUid);
        }

        [Fact]
        public void ControlServiceCodeAndNoConnection()
        {
            string request = "http://localhost:8081/cgi/service.cgi?uid=" + new string('f', 64) + "\\chuid=\\fjdnmurplskmchjdt=http://a.example/";
            Assert.Equal(151, new ValidateUrl(request).ValidateRequestUrl(true));
            // Nothing is expected to answer on port 1, so this request yields a different code
            // than the reachable service does.
            Assert.Equal(140, new ValidateUrl("http://localhost:1/cgi/service.cgi?uid=").ValidateRequestUrl(true));
        }

        [Fact]
        public void SkinIsReadAndFallsBackToDefault()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // Only two keys are set, a hex colour and a font with a point size, and Back.png
            // supplies a single 7×5 image.
            File.WriteAllLines(Path.Combine(dir, SkinManager.SettingsFile), new[] { "ToolStripBackColor=#102030", "MenuStripFont=Verdana, 12pt" });
            using (Bitmap back = new Bitmap(7, 5)) back.Save(Path.Combine(dir, "Back.png"));

            SkinManager skin = new SkinManager(dir);
            Assert.Equal(Color.FromArgb(0x10, 0x20, 0x30), skin.ToolStripBackColor);
            Assert.Equal(12f, skin.MenuStripFont.Size);
            Assert.Equal(new Size(7, 5), skin.ToolStripItemIconBack.Size);

            // Settings that the folder leaves out must equal the parameterless defaults, and the
            // status strip font must equal Control.DefaultFont.
            SkinManager standard = new SkinManager();
            Assert.Equal(standard.StatusStripBackColor, skin.StatusStripBackColor);
            Assert.Equal(Control.DefaultFont, skin.StatusStripFont);
            Assert.Equal(standard.ToolStripItemIconForward.Size, skin.ToolStripItemIconForward.Size);
        }
    }
}
