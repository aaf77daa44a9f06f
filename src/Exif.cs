/*
 * Searches Exif IFD entries for the original capture date string. Offsets held in entries are
 * relative to ExifStartPos. GetDateTimeOriginal reads an entry count and then the entries, follows
 * the Exif sub-IFD pointer when it meets one, and reads the date string when it finds that tag.
 * The shared stream position is restored afterwards, so callers keep their place.
 */
using System.Collections.Generic;
using System.IO;

namespace RenameMe
{
    public class Exif
    {
        FileStream FS;
        BinaryReader BR;
        ByteOrder ByteOrder;
        long ExifStartPos;

        public Exif(BinaryReader br, ByteOrder byteOrder, long exifStartPos)
        {
            FS = (FileStream)br.BaseStream;
            BR = br;
            this.ByteOrder = byteOrder;
            this.ExifStartPos = exifStartPos;
        }

        public JpgMarker GetMarkerType(int n)
        {
            // Markers are always read in MM order, whatever the byte order of the Exif data.
            return (JpgMarker)MediaItem.GetValue(n, ByteOrder.MM, BR);
        }

        public class IFDEntry
        {
            internal ExifTag TagType { get; private set; }
            internal DataFormat DataFormat { get; private set; }
            internal uint NumComponents  { get; private set; }
            internal uint DataOrOffset  { get; private set; }

            /// <summary>
            /// Each read advances the reader, so the fields are taken in stream order: tag, format,
            /// component count, then the value or offset.
            /// </summary>
            internal IFDEntry(ByteOrder byteOrder, BinaryReader br)
            {
                TagType = (ExifTag)MediaItem.GetValue(2, byteOrder, br);
                DataFormat = (DataFormat)MediaItem.GetValue(2, byteOrder, br);
                NumComponents = MediaItem.GetValue(4, byteOrder, br);
                DataOrOffset = MediaItem.GetValue(4, byteOrder, br);
            }
        }

        public string GetDateTimeOriginal(uint offset)
        {
            return GetDateTimeOriginal(offset, new HashSet<uint>());
        }

        private string GetDateTimeOriginal(uint offset, HashSet<uint> visited)
        {
            // If an offset has already been seen, null is returned, so a sub-IFD pointer that
            // leads back to an earlier IFD cannot recurse forever.
            if (!visited.Add(offset))
                return null;
            // The recursive call restores its own saved position, and this one is restored in the
            // finally block.
            var fp = FS.Position;
            try
            {
                FS.Position = ExifStartPos + offset;
                uint entryCount = MediaItem.GetValue(2, ByteOrder, BR);
                for (int i = 0; i < entryCount; i++)
                {
                    IFDEntry current = new IFDEntry(ByteOrder, BR);
                    // The search stops at the first sub-IFD tag and returns what it finds there,
                    // so later entries in this IFD are not examined.
                    if (current.TagType == ExifTag.ExifSubIFD)
                        return GetDateTimeOriginal(current.DataOrOffset, visited);
                    else if (current.TagType == ExifTag.DateTimeOriginal)
                    {
                        FS.Position = ExifStartPos + current.DataOrOffset;
                        return MediaItem.GetString(
                            current.NumComponents, ExifStartPos + current.DataOrOffset, BR);
                    }
                }
            }
            finally
            { 
                FS.Position = fp;
            }
            // Null is returned when no entry matches, including when the entry count is zero.
            return null;
        }
    }
}

namespace RenameMe
{
    /// <summary>
    /// 撮影日時の検索に使うExifタグ
    /// </summary>
    public enum ExifTag
    {
        ExifSubIFD = 0x8769,
        DateTimeOriginal = 0x9003
    }

    /// <summary>
    /// IFDエントリの値の形式(1～12)
    /// </summary>
    public enum DataFormat
    {
        /// <summary>
        /// The values run on from 1, so AsciiString is 2 and DoubleFloat is 12.
        /// </summary>
        UnsignedByte = 1, AsciiString, UnsignedShort, UnsignedLong, UnsignedRational, SignedByte,
        Undefined, SignedShort, SignedLong, SignedRational, SingleFloat, DoubleFloat
    }
}
