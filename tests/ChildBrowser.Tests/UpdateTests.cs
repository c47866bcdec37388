/*
 * Checks that GetUpdateInfo fills FileName, FileVersion and FileSize from the update folder on an
 * FTP host. A folder without an update file must make the call throw.
 */
using System;
using Updategl;
using Xunit;

namespace ChildBrowser.Tests
{
    // Against the FTP stand-in (stubs/start), which serves stubs/ftp.
    public class UpdateTests
    {
        [Fact]
        public void VersionIsReadFromTheUpdateFileName()
        {
            UpdateNorriro update = new UpdateNorriro("localhost", "update");
            update.GetUpdateInfo();
            // The version matches the part of the file name between the dash and ".zip".
            Assert.Equal("1.0.1", update.FileVersion);
            Assert.Equal("norriro-1.0.1.zip", update.FileName);
            Assert.True(update.FileSize > 0);
        }

        [Fact]
        public void FolderWithoutUpdateFileFails()
        {
            UpdateNorriro update = new UpdateNorriro("localhost", "/");
            Assert.ThrowsAny<Exception>(() => update.GetUpdateInfo());
        }
    }
}
