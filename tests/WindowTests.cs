/*
 * Drives the log and info windows and the update notice through their singletons, and calls
 * Notification's private DoWork and IsUpdate by reflection through TestMedia.Call.
 */
using System.IO;
using System.Reflection;
using Xunit;

namespace RenameMe.Tests
{
    public class WindowTests : TestMedia
    {
        [Fact]
        public void Log_KeepsEveryRunAndShowsAgainAfterClosing()
        {
            // Entries appended before and after showing must both survive a Close, and Instance
            // must show again afterwards; the regex expects them after the bracketed header that
            // ends with the folder path.
            FormLog.InitWithFolderPath("/photos");
            FormLog.AppendLog("/photos/a.jpg", "/photos/2021.jpg");
            FormLog.Instance.Show();
            FormLog.AppendLog("/photos/b.jpg", "/photos/2022.jpg");
            FormLog.Instance.Close();
            FormLog.Instance.Show();
            string text = FormLog.Instance.Controls["txLog"].Text;
            FormLog.Instance.Close();

            Assert.Matches(@"\] /photos\s+/photos/a.jpg -> /photos/2021.jpg\s+/photos/b.jpg -> /photos/2022.jpg\s*$", text);
        }

        [Fact]
        public void Info_ShowsNameAndVersionAndOpensAgainAfterClosing()
        {
            // Instance read after Close must still give a form that can be shown.
            FormInfo.Instance.Show();
            FormInfo.Instance.Close();
            var info = FormInfo.Instance;
            info.Show();

            Assert.True(info.Visible);
            Assert.Equal("RenameMe", info.Controls["lblName"].Text);
            Assert.Contains(Form1.Version, info.Controls["lblVersion"].Text);
            info.Close();
        }

        [Fact]
        public void UpdateCheck_ComparesTheNotifiedVersionWithTheStoredOne()
        {
            string xml = Write("notification.xml", System.Text.Encoding.UTF8.GetBytes(
                "<n name=\"RenameMe\" ver=\"1.10\"><downloadSite>http://127.0.0.1/get</downloadSite><message><jp>j</jp><en>e</en></message></n>"));
            var notification = new Notification();
            Call(notification, "DoWork", xml);
            // The notified 1.10 beats 1.9 by number, not by text; an equal 1.10.0, a newer 1.11
            // and 0 give no update.
            var stored = new[] { "1.9", "1.10.0", "1.11", "0" };
            var updates = new bool[stored.Length];
            for (int i = 0; i < stored.Length; i++)
            {
                Properties.Settings.Default.Ver = stored[i];
                updates[i] = (bool)Call(notification, "IsUpdate");
            }

            Assert.Equal("e", notification.Message.en);
            Assert.Equal(new[] { true, false, false, false }, updates);
            // A file: URL suppresses the update even against an older stored version.
            typeof(Notification).GetProperty("URL").SetValue(notification, "file:///etc/passwd");
            Properties.Settings.Default.Ver = "1.9";
            Assert.False((bool)Call(notification, "IsUpdate"));
        }
    }
}
