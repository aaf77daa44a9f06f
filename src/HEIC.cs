/*
 * Reads the creation time of a HEIF image from its embedded Exif item. HeaderCheck walks the
 * top-level boxes and steps into meta. It learns the Exif item's ID from iinf, finds that item's
 * file offset in iloc, and passes the offset to ProcessExifItem, which parses the Exif block with
 * the Exif class. iloc must come after iinf for the ID to be known; otherwise no time is read. The
 * FS and BR fields are shared by all methods: HeaderCheck opens them and closes the reader in
 * finally, and any exception marks the file as invalid and disables renaming.
 */
using System;

namespace RenameMe
{
    public class HEIC : MediaItem
    {
        /// <summary>
        /// One parsed infe entry; Chunk keeps the box bounds so the caller can jump past fields
        /// that GetItemInfoEntry does not read.
        /// </summary>
        internal struct INFE
        {
            internal Chunk Chunk;
            internal uint Version;
            internal uint Flags;
            internal uint ItemID;
            internal ChunkType ItemType;
        }

        public override bool IsImage
        {
            get
            {
                return true;
            }
        }

        public HEIC(string filePath) : base(filePath) { }

        protected override void HeaderCheck()
        {
            FS = new System.IO.FileStream(FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            BR = new System.IO.BinaryReader(FS, System.Text.Encoding.ASCII);
            // uint.MaxValue means no Exif item has been seen yet, so an iloc met before iinf
            // matches no ordinary item ID.
            uint ItemID_Exif = uint.MaxValue;

            try
            {
                while (true)
                {
                    // Each pass reads one box header at the current position; the end of the loop
                    // moves to that box's NextOffset unless a branch continues.
                    Chunk c = Chunk.GetChunk(FS.Position, BR);

                    if (c.Type == ChunkType.meta)
                    {
                        // meta is a full box. Skipping its 4 bytes of version and flags and
                        // continuing without jumping to NextOffset makes the next pass read meta's
                        // first child, which is how hdlr, iinf, iref and iloc are reached.
                        FS.Position += 4;
                        continue;
                    }
                    else if (c.Type == ChunkType.ftyp)
                    {
                    }
                    else if (c.Type == ChunkType.hdlr)
                    {
                        // Skips version/flags and a further 4 bytes to reach the handler type; a
                        // handler other than pict throws into the invalid-file path.
                        FS.Position += 8;
                        var t = Chunk.GetType(BR);
                        if (t != ChunkType.pict)
                            throw new Exception("hander type != pict");
                    }
                    else if (c.Type == ChunkType.iinf)
                    {
                        var version = GetValue(1);
                        var flags = GetValue(3);
                        // Version 0 stores the entry count in 2 bytes, later versions in 4.
                        var entryCount = GetValue(version == 0 ? 2 : 4);
                        for (int j = 0; j < entryCount; j++)
                        {
                            var item = GetItemInfoEntry();
                            // A later Exif entry overwrites an earlier ID. The walk stops at an
                            // mdat type, or at an entry whose end reaches or passes the end of
                            // iinf (so the last entry ends it) or lies before iinf's start.
                            if (item.ItemType == ChunkType.Exif)
                                ItemID_Exif = item.ItemID;
                            else if (item.ItemType == ChunkType.mdat || item.Chunk.NextOffset >= c.NextOffset || item.Chunk.NextOffset <= c.StartPos)
                                break;

                            // Jumps by box size to the next entry, skipping whatever
                            // GetItemInfoEntry left unread.
                            FS.Position = item.Chunk.NextOffset;
                        }
                    }
                    else if (c.Type == ChunkType.iref) // arbitary order, after iinf
                    {
                        var version = GetValue(1);
                        var flags = GetValue(3);
                        while (true)
                        {
                            // Each child reference box starts with a 2-byte from ID and a 2-byte
                            // reference count; the loop leaves on the same bounds test as iinf.
                            var rc = Chunk.GetChunk(FS.Position, BR); // child chunk
                            var fromID = GetValue(2);
                            var refCount = GetValue(2);

                            if (fromID == ItemID_Exif && refCount > 0)
                            {
                                var toID = GetValue(2);
                            }

                            if (rc.Type == ChunkType.mdat || rc.NextOffset >= c.NextOffset || rc.NextOffset <= c.StartPos)
                                break;

                            FS.Position = rc.NextOffset;
                        }

                    }
                    else if (c.Type == ChunkType.iloc) // arbitary order, should be after iinf
                    {
                        var version = GetValue(1);
                        var flags = GetValue(3);

                        var b = BR.ReadByte();
                        // The high nibble is offset_size and the low nibble length_size; for
                        // example, a byte of 0x44 gives 4-byte extent offsets and 4-byte lengths.
                        var offset_size = b >> 4;
                        var length_size = b & 0x0F;
                        b = BR.ReadByte();
                        var base_offset_size = b >> 4;
                        // index_size is only read for versions 1 and 2.
                        var index_size = b & 0x0F;
                        var itemCount = GetValue(version < 2 ? 2 : 4);
                        uint offset = 0;

                        for (int i = 0; i < itemCount; i++)
                        {
                            var item_ID = GetValue(version < 2 ? 2 : 4);

                            // Versions 1 and 2 carry an extra 2-byte field here, which is skipped.
                            if (version == 1 || version == 2)
                                GetValue(2);
                            var data_reference_index = GetValue(2);

                            uint base_offset = 0;
                            // A base_offset_size of 0 means there is no base offset field, so
                            // base_offset stays 0.
                            if (base_offset_size != 0)
                                base_offset = GetValue(base_offset_size);

                            var offsetCount = GetValue(2);

                            for (int j = 0; j < offsetCount; j++)
                            {
                                if (version == 1 || version == 2)
                                {
                                    if (index_size > 0)
                                        GetValue(index_size);
                                }

                                // Only the first extent's offset is kept, where the Exif header
                                // of an item split into several extents lies.
                                var extent_offset = GetValue(offset_size);
                                if (j == 0)
                                    offset = extent_offset;
                                // The extent length is read only to advance past it.
                                GetValue(length_size);
                            }

                            // Items are read strictly in sequence, so every item before the Exif
                            // one must be fully consumed to keep the fields aligned.
                            if (item_ID == ItemID_Exif)
                            {
                                // Extent offsets count from the item's base offset, 0 when the
                                // iloc box gives none.
                                var ds = ProcessExifItem(base_offset, offset);
                                // null means no date was found; the search stops and CreationTime
                                // is not set here.
                                if (ds == null)
                                    break;

                                // In ParseExact, m and s accept one or two digits; a string that
                                // does not match throws into the invalid-file path.
                                this.CreationTime = DateTime.ParseExact(ds, "yyyy:MM:dd HH:m:s", System.Globalization.CultureInfo.InvariantCulture);

                                // ConvertTimeToUtc treats the unspecified-kind parse result as
                                // local, so the round trip yields a value tagged
                                // DateTimeKind.Local.
                                CreationTime = TimeZoneInfo.ConvertTimeToUtc(CreationTime).ToLocalTime(); // File Creation Time is always Local Time
                                break;
                            }

                        }
                    }


                    // The walk ends when the next box would start at or past the end of the file.
                    if (c.NextOffset >= FS.Length)
                        break;

                    FS.Position = c.NextOffset;
                }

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

        /// <summary>
        /// Returns the DateTimeOriginal string of the Exif item at itemStartPos + offset, or an
        /// empty string on any error; the stream position is restored in finally either way.
        /// </summary>
        internal string ProcessExifItem(long itemStartPos, uint offset)
        {
            long savePos = FS.Position;
            try
            {
                FS.Position = itemStartPos + offset;

                // The item begins with a 4-byte field that is read but not used, followed by the
                // 4-byte Exif marker.
                var ExifSizeField = GetValue(4);
                var ExifMarker = GetMarkerType(4);

                if (ExifMarker != JpgMarker.Exif)
                    throw new Exception("Exif not found");

                // Skips the two bytes after the marker; exif_startpos is where the Exif class
                // counts IFD offsets from.
                FS.Position += 2;
                int exif_startpos = (int)FS.Position;

                ByteOrder order = (ByteOrder)GetMarkerType(4);
                // The first IFD offset, relative to exif_startpos.
                uint offset0 = GetValue(4);

                Exif exif = new Exif(BR, order, exif_startpos);
                return exif.GetDateTimeOriginal(offset0);
            }
            catch
            {
                return "";
            }
            finally
            {
                FS.Position = savePos;
            }
        }

        internal INFE GetItemInfoEntry()
        {
            // Reads one infe box header and the fields up to the item type, leaving the stream
            // inside the box.
            var c = Chunk.GetChunk(FS.Position, BR);
            var version = GetValue(1);
            var flags = GetValue(3);
            var infe = new INFE { Chunk = c, Version = version, Flags = flags };

            infe.ItemType = ChunkType.undef;
            // Versions 0 and 1 have no item type field, so ItemType stays undef and the caller
            // never matches them as Exif.
            if (version == 0 || version == 1)
            {
                infe.ItemID = GetValue(2);
                GetValue(2);
            }

            if (version >= 2)
            {
                if (version == 2)
                    infe.ItemID = GetValue(2);
                else if (version == 3)
                    infe.ItemID = GetValue(4);

                // Skips 2 bytes between the item ID and the 4-byte item type.
                GetValue(2);
                infe.ItemType = Chunk.GetType(BR);
            }

            return infe;
        }
    }
}
