/*
 * Checks how MediaItem and its Jpg, HEIC and Mov readers turn small hand-built files into dates,
 * durations, notes, rename flags and new names. Each test calls MediaItem.InitWithDateFormat with
 * a format and two switches before building items. It then reads the results at once, or after
 * Adjusted runs AdjustNewFileNames over the static ItemList. This state and
 * Properties.Settings.Default are shared, so TestMedia turns off parallel test runs and Dispose
 * sets ApplyFileTimestamp back to true.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace RenameMe.Tests
{
    public class MediaItemTests : TestMedia
    {
        [Fact]
        public void Jpg_ReadsDateTimeOriginalInBothByteOrdersBehindApp0()
        {
            // ii gets the default little-endian TIFF header and mm the big-endian one, and each
            // JPEG puts a JFIF APP0 segment before the Exif APP1.
            MediaItem.InitWithDateFormat("yyyyMMdd_HHmmss", false, false);
            var ii = new Jpg(Write("a.jpg", Jpg("2021:05:06 07:08:09")));
            var mm = new Jpg(Write("b.jpg", Jpg("2020:01:02 03:04:05", mm: true)));

            Assert.Equal(new DateTime(2021, 5, 6, 7, 8, 9), ii.CreationTime);
            Assert.Equal("20200102_030405", mm.NewFileName);
            Assert.Equal(MediaItem.RenameStatus.True, mm.RenameFlag);
        }

        [Fact]
        public void Heic_FindsExifItemThroughIinfAndIloc()
        {
            MediaItem.InitWithDateFormat("yyyyMMdd_HHmmss", false, false);
            // The Exif item is found by its ID in iinf, then located in mdat through the offset in
            // iloc.
            var item = new HEIC(Write("IMG_1.HEIC", Heic("2022:03:04 05:06:07")));

            Assert.Equal("20220304_050607", item.NewFileName);
            Assert.Null(item.Note);
        }

        [Fact]
        public void Mov_ReadsMvhdCreationTimeAndDuration()
        {
            MediaItem.InitWithDateFormat("yyyyMMdd_HHmmss", false, false);
            var utc = new DateTime(2021, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            // mvhd holds seconds since 1904 UTC and a duration of 42 × 600 units at time scale
            // 600, so the reader must divide to get 42 s.
            var item = new Mov(Write("clip.mov", Mov(utc, 42)));

            Assert.Equal(utc.ToLocalTime(), item.CreationTime);
            Assert.Equal(TimeSpan.FromSeconds(42), item.Duration);
            Assert.True(item.IsVideo);
        }

        [Fact]
        public void BrokenFiles_AreDisabledAsInvalid()
        {
            MediaItem.InitWithDateFormat("yyyyMMdd_HHmmss", false, false);
            var jpg = Jpg("2021:05:06 07:08:09");
            var mov = Mov(DateTime.UtcNow, 1);
            var heic = Heic("2022:03:04 05:06:07");
            // Each file breaks at a different depth: the JPEG ends just after its Exif header, the
            // second file lacks the FFD8 start marker, the movie keeps only its 20-byte ftyp with
            // no moov, and the HEIC loses the tail of the Exif data that iloc points at.
            var items = new MediaItem[]
            {
                new Jpg(Write("cut.jpg", jpg.Take(30).ToArray())),
                new Jpg(Write("nojpeg.jpg", new byte[] { 1, 2, 3, 4, 5, 6 })),
                new Mov(Write("nomoov.mov", mov.Take(20).ToArray())),
                new HEIC(Write("cut.heic", heic.Take(heic.Length - 30).ToArray())),
            };

            Assert.All(items, i => Assert.Equal(MediaItem.RenameStatus.Disabled, i.RenameFlag));
            Assert.All(items, i => Assert.Equal(Properties.Resources.InvalidFile, i.Note));
        }

        [Fact]
        public void NoShootingDate_FallsBackToLastWriteTimeOrIsDisabled()
        {
            // SOI followed straight by SOS, with no APP1 and so no shooting date.
            var noExif = new byte[] { 0xFF, 0xD8, 0xFF, 0xDA, 0, 2 };
            var lastWrite = new DateTime(2019, 8, 9, 10, 11, 12);
            MediaItem.InitWithDateFormat("yyyyMMdd_HHmmss", false, false);
            var applied = new Jpg(Write("a.jpg", noExif, lastWrite));
            var heic = new HEIC(Write("d.heic", Heic("2022:03:04 05:06:07", ilocFirst: true), lastWrite));
            // applied and the HEIC, whose Exif item ilocFirst hides, were built while
            // ApplyFileTimestamp was still true, so both took lastWrite; items built from here on
            // stay Disabled.
            Properties.Settings.Default.ApplyFileTimestamp = false;
            var unset = new Jpg(Write("b.jpg", noExif));
            var early = new Jpg(Write("c.jpg", Jpg("1985:01:01 00:00:00")));

            Assert.Equal("20190809_101112", applied.NewFileName);
            Assert.Equal(Properties.Resources.FileModDateApplied, applied.Note);
            Assert.True(applied.IsLastWriteTimeApplied);
            Assert.Equal("20190809_101112", heic.NewFileName);
            Assert.Equal(Properties.Resources.FileModDateApplied, heic.Note);
            Assert.Equal(MediaItem.RenameStatus.Disabled, unset.RenameFlag);
            Assert.Equal(Properties.Resources.ShootingDateNotSet, unset.Note);
            Assert.Equal(MediaItem.RenameStatus.Disabled, early.RenameFlag);
            Assert.Equal(Properties.Resources.InvalidDateEarlierThan1991, early.Note);
        }

        [Fact]
        public void Placeholders_SequenceFolderFileNameAndLiteralText()
        {
            string folder = Path.GetFileName(Dir);
            Write("a.jpg", Jpg("2021:05:06 07:08:09"));
            Write("b.jpg", Jpg("2021:05:07 07:08:09"));
            Func<string, string[]> names = format =>
            {
                MediaItem.InitWithDateFormat(format, false, false);
                new Jpg(Path.Combine(Dir, "a.jpg"));
                new Jpg(Path.Combine(Dir, "b.jpg"));
                return Adjusted().Select(i => i.NewFileName).ToArray();
            };

            // [000] is a zero-padded sequence number, [.] is the folder name, [fn] is the old name
            // without extension, and braces keep text literally, so yyyy in {IMG yyyy} stays as
            // is.
            Assert.Equal(new[] { "20210506_001", "20210507_002" }, names("yyyyMMdd_[000]"));
            Assert.Equal(new[] { folder + "_0506", folder + "_0507" }, names("[.]_MMdd"));
            Assert.Equal(new[] { "a_20210506", "b_20210507" }, names("[fn]_yyyyMMdd"));
            Assert.Equal(new[] { "IMG yyyy_0001", "IMG yyyy_0002" }, names("{IMG yyyy}_[0000]"));
        }

        [Fact]
        public void FileNamePlaceholder_IsNotAppliedTwiceNorTicksDisabledFiles()
        {
            MediaItem.InitWithDateFormat("[fn]_yyyyMMdd", false, false);
            // This name already equals what [fn]_yyyyMMdd makes from a and its date, so it is
            // marked False instead of getting a second prefix; the unreadable file keeps its
            // InvalidFile note.
            var renamed = new Jpg(Write("a_20210506.jpg", Jpg("2021:05:06 07:08:09")));
            var broken = new Jpg(Write("broken.jpg", new byte[] { 1, 2, 3, 4, 5, 6 }));

            Assert.Equal(MediaItem.RenameStatus.False, renamed.RenameFlag);
            Assert.Equal(Properties.Resources.AlreadyRenamedWithFN, renamed.Note);
            Assert.Equal(MediaItem.RenameStatus.Disabled, broken.RenameFlag);
            Assert.Equal(Properties.Resources.InvalidFile, broken.Note);
        }

        [Fact]
        public async Task EqualNewNames_GetNumberSuffixes()
        {
            MediaItem.InitWithDateFormat("yyyyMMdd", false, false);
            foreach (var name in new[] { "a-1612345678901.jpg", "a-10.jpg", "a-9.jpg" })
                new Jpg(Write(name, Jpg("2021:05:06 07:08:09")));

            // All three come out as 20210506; the expected order follows the numbers in the old
            // names, the last one beyond the int range, and the later ones get -2 and -3.
            Assert.Equal(new[] { "a-9 20210506", "a-10 20210506-2", "a-1612345678901 20210506-3" }, Adjusted().Select(i => i.FileName + " " + i.NewFileName));

            // Day and sequence number run together: "11" + "1" and "1" + "11" give the same name.
            MediaItem.InitWithDateFormat("d[0]", false, false);
            // f01 (day 11, sequence 1) and f11 (day 1, sequence 11) both give 111; the other nine
            // use day 20 and give 202 to 2010.
            for (int n = 1; n <= 11; n++)
                new Jpg(Write("f" + n.ToString("00") + ".jpg", Jpg(n == 1 ? "2021:05:11 00:00:00" : n == 11 ? "2021:05:01 00:00:00" : "2021:05:20 00:00:00")));
            // The 5 s race fails the test instead of hanging it if Adjusted never returns.
            var adjusting = Task.Run(() => Adjusted());

            Assert.Same(adjusting, await Task.WhenAny(adjusting, Task.Delay(5000)));
            Assert.Equal(new[] { "111", "111-2" }, (await adjusting).Where(i => i.NewFileName.StartsWith("111")).Select(i => i.NewFileName));
        }

        [Fact]
        public void ApplyOlderTime_TakesAnOlderLastWriteTime()
        {
            // The last-write time is older than the Exif date; only with the second switch does it
            // name the file and become NewLastWriteTime.
            var older = new DateTime(2020, 2, 3, 4, 5, 6);
            Write("a.jpg", Jpg("2021:05:06 07:08:09"), older);

            MediaItem.InitWithDateFormat("yyyyMMdd_HHmmss", false, false);
            Assert.Equal("20210506_070809", new Jpg(Path.Combine(Dir, "a.jpg")).NewFileName);
            MediaItem.InitWithDateFormat("yyyyMMdd_HHmmss", true, false);
            var item = new Jpg(Path.Combine(Dir, "a.jpg"));
            Assert.Equal("20200203_040506", item.NewFileName);
            Assert.Equal(older, item.NewLastWriteTime);
        }

        [Fact]
        public void ExifMovMatching_GivesTheVideoItsPhotosName()
        {
            // The movie's own mvhd time differs; with the third switch, the JPEG with the same
            // base name lends the movie its name once AdjustNewFileNames runs.
            Write("IMG_0001.mov", Mov(new DateTime(2023, 1, 1, 0, 0, 0, DateTimeKind.Utc), 3));
            Write("IMG_0001.jpg", Jpg("2021:05:06 07:08:09"));
            Func<bool, string> movieName = matching =>
            {
                MediaItem.InitWithDateFormat("yyyyMMdd_HHmmss", false, matching);
                new Jpg(Path.Combine(Dir, "IMG_0001.jpg"));
                var mov = new Mov(Path.Combine(Dir, "IMG_0001.mov"));
                Adjusted();
                return mov.NewFileName;
            };

            Assert.Equal("20210506_070809", movieName(true));
            Assert.NotEqual("20210506_070809", movieName(false));
        }
    }
}
