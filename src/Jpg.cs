/*
 * Reads the creation time of a JPEG from the DateTimeOriginal of its Exif data. HeaderCheck
 * requires an SOI marker, then hops from segment to segment using each segment's length and looks
 * inside APP0 and APP1 for an Exif block. It stops at SOS, at the end of the file, or at the first
 * Exif block found. Any exception marks the file invalid and disables renaming, and the reader is
 * closed in finally.
 */
using System;

namespace RenameMe
{
    public class Jpg : MediaItem
    {
        public Jpg(string filePath) : base(filePath) { }

        public override bool IsImage
        {
            get
            {
                return true;
            }
        }

        protected override void HeaderCheck()
        {
            FS = new System.IO.FileStream(FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            BR = new System.IO.BinaryReader(FS, System.Text.Encoding.ASCII);
            try
            {
                var m = this.GetMarkerType(2);
                if (m != JpgMarker.SOI)
                    throw new Exception("SOI");

                long position = FS.Position;
                do
                {
                    // Seeking at the loop top makes every continue, which passes through the
                    // always-true test, land on the next marker.
                    FS.Position = position;

                    JpgMarker marker = GetMarkerType(2);
                    uint SizeField = GetSize();

                    // The length counts its own 2 bytes: just after a length of 16, the next
                    // segment starts 14 bytes further on.
                    position = FS.Position + SizeField - 2;

                    if (marker != JpgMarker.APP1 && marker != JpgMarker.APP0)
                    {
                        // SOS begins the compressed data, so the scan ends there or when the next
                        // segment would begin past the end of the file.
                        if (marker != JpgMarker.SOS && position < FS.Length)
                        {
                            continue;
                        }
                        break;
                    }

                    marker = GetMarkerType(4);
                    // Reads the 2 bytes after the Exif marker; the value is not used, and the read
                    // only moves the position to the TIFF header.
                    SizeField = GetSize();

                    if (marker != JpgMarker.Exif)
                        continue;


                    // process this data

                    var exif_startpos = (int)FS.Position;
                    ByteOrder order = (ByteOrder)GetMarkerType(4);
                    // The first IFD offset is read in the file's own byte order and is relative to
                    // exif_startpos.
                    uint offset = GetValue(4, order);

                    Exif exif = new Exif(BR, order, exif_startpos);
                    var ds = exif.GetDateTimeOriginal(offset);

                    if (ds == null)
                    {
                        // can not determine D/T
                        break;
                    }

                    // Same parse and local conversion as in HEIC; a string that does not match
                    // throws into the invalid-file path.
                    this.CreationTime = DateTime.ParseExact(ds, "yyyy:MM:dd HH:m:s", System.Globalization.CultureInfo.InvariantCulture);
                    CreationTime = TimeZoneInfo.ConvertTimeToUtc(CreationTime).ToLocalTime(); // File Creation Time is always Local Time

                    break;

                } while (true);

                this.CreationTimeCheck();

                return;
            }
            catch (Exception)
            {
                base.RenameFlag = RenameStatus.Disabled;
                base.Note = Properties.Resources.InvalidFile;
            }
            finally
            {
                if (BR != null)
                    BR.Close();
            }
        }
    }

}

namespace RenameMe
{
    /// <summary>
    /// JPEGのマーカー(ビッグエンディアンで読んだ値)
    /// </summary>
    public enum JpgMarker
    {
        /// <summary>
        /// HeaderCheck compares 2-byte reads against these four values, and compares Exif against a
        /// 4-byte read taken right after an APP0 or APP1 length.
        /// </summary>
        SOI = 0xFFD8, APP0 = 0xFFE0, APP1 = 0xFFE1, SOS = 0xFFDA,
        // "Exif"の4バイト
        Exif = 0x45786966
    }
}
