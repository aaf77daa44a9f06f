using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenameMe.Tests
{
    /// <summary>
    /// Small media files written byte by byte, in a temp folder of each test's own.
    /// </summary>
    public abstract class TestMedia : IDisposable
    {
        protected readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "rm" + Guid.NewGuid().ToString("N"))).FullName;

        public virtual void Dispose()
        {
            Properties.Settings.Default.ApplyFileTimestamp = true;
            Directory.Delete(Dir, true);
        }

        protected string Write(string name, byte[] bytes, DateTime? lastWrite = null)
        {
            string path = Path.Combine(Dir, name);
            File.WriteAllBytes(path, bytes);
            File.SetLastWriteTime(path, lastWrite ?? new DateTime(2024, 6, 1, 12, 0, 0));
            return path;
        }

        static byte[] Join(params object[] parts)
        {
            var list = new List<byte>();
            foreach (var p in parts)
                list.AddRange(p as byte[] ?? Encoding.ASCII.GetBytes((string)p));
            return list.ToArray();
        }

        static byte[] U16(int v, bool mm = true)
        {
            return mm ? new[] { (byte)(v >> 8), (byte)v } : new[] { (byte)v, (byte)(v >> 8) };
        }

        static byte[] U32(long v, bool mm = true)
        {
            var b = new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
            return mm ? b : new[] { b[3], b[2], b[1], b[0] };
        }

        static byte[] Box(string type, params object[] body)
        {
            var b = Join(body);
            return Join(U32(b.Length + 8), type, b);
        }

        /// <summary>TIFF block: IFD0 points to the Exif sub-IFD, which holds DateTimeOriginal.</summary>
        static byte[] Tiff(string date, bool mm)
        {
            return Join(mm ? "MM\0*" : "II*\0", U32(8, mm),
                U16(1, mm), U16(0x8769, mm), U16(4, mm), U32(1, mm), U32(26, mm), U32(0, mm),
                U16(1, mm), U16(0x9003, mm), U16(2, mm), U32(20, mm), U32(44, mm), U32(0, mm),
                date + "\0");
        }

        /// <summary>JPEG with a JFIF APP0 segment before the Exif APP1 segment.</summary>
        protected static byte[] Jpg(string date, bool mm = false)
        {
            var tiff = Tiff(date, mm);
            return Join(U16(0xFFD8), U16(0xFFE0), U16(16), "JFIF\0", new byte[9],
                U16(0xFFE1), U16(tiff.Length + 8), "Exif\0\0", tiff, U16(0xFFDA), U16(2), new byte[8]);
        }

        /// <summary>
        /// HEIC whose meta box names an Exif item (iinf) and its place in mdat (iloc); with
        /// ilocFirst, iloc comes before iinf, and the Exif item is not found.
        /// </summary>
        protected static byte[] Heic(string date, bool ilocFirst = false)
        {
            var ftyp = Box("ftyp", "heic", U32(0), "mif1heic");
            var exif = Join(U32(6), "Exif\0\0", Tiff(date, true));
            var iinf = Box("iinf", U32(0), U16(2),
                Box("infe", U32(0x02000000), U16(1), U16(0), "hvc1\0"),
                Box("infe", U32(0x02000000), U16(2), U16(0), "Exif\0"));
            Func<long, byte[]> meta = offset =>
            {
                var iloc = Box("iloc", U32(0), new byte[] { 0x44, 0 }, U16(1), U16(2), U16(0), U16(1), U32(offset), U32(exif.Length));
                return Box("meta", U32(0), Box("hdlr", U32(0), U32(0), "pict", new byte[13]), ilocFirst ? Join(iloc, iinf) : Join(iinf, iloc));
            };
            return Join(ftyp, meta(ftyp.Length + meta(0).Length + 8), Box("mdat", exif));
        }

        /// <summary>QuickTime movie whose moov box starts with mvhd (times since 1904 UTC).</summary>
        protected static byte[] Mov(DateTime utc, int seconds)
        {
            long created = (long)(utc - new DateTime(1904, 1, 1)).TotalSeconds;
            return Join(Box("ftyp", "qt  ", U32(0), "qt  "),
                Box("moov", Box("mvhd", U32(0), U32(created), U32(created), U32(600), U32(seconds * 600), new byte[80])));
        }

        protected static List<MediaItem> Adjusted()
        {
            MediaItem.AdjustNewFileNames();
            return MediaItem.ItemList;
        }

        protected static object Call(object target, string method, params object[] args)
        {
            var flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            return target.GetType().GetMethod(method, flags).Invoke(target, args);
        }

        /// <summary>
        /// Runs a job that opens modal windows: message boxes are answered OK and their texts kept;
        /// any other modal window is handed to answer.
        /// </summary>
        protected static List<string> Answering(Action job, Action<Form> answer = null)
        {
            var messages = new List<string>();
            bool answering = false;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
                    {
                        var text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (text != null)
                        {
                            messages.Add((string)text.GetValue(form));
                            form.DialogResult = DialogResult.OK;
                        }
                        else if (!answering)
                        {
                            // Run outside the tick, so that the ticks go on to answer a message
                            // box that the answer opens.
                            answering = true;
                            form.BeginInvoke((Action)(() => { answer(form); answering = false; }));
                        }
                    }
                };
                timer.Start();
                job();
            }
            return messages;
        }
    }
}
