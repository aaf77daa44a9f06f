/*
 * Reads chunk headers as a 4-byte big-endian size followed by a 4-byte big-endian type code, and
 * keeps the start position so the following chunk's offset can be computed.
 */
using System.IO;

namespace RenameMe
{
    public class Chunk
    {
        internal long StartPos;
        internal long Size;
        internal ChunkType Type;

        public static Chunk GetChunk(long startPos, BinaryReader br)
        {
            // The size field comes before the type field in the stream, so these reads must stay
            // in this order.
            var size = GetSize(br);
            var type = GetType(br);
            return new Chunk(startPos, size, type);
        }

        internal long NextOffset { get { return StartPos + Size; } }

        internal Chunk(long startPos, long size, ChunkType type)
        {
            this.StartPos = startPos;
            this.Size = size;
            this.Type = type;
        }

        public static ChunkType GetType(BinaryReader br)
        {
            byte[] bytes = br.ReadBytes(4);
            return (ChunkType)(
                (bytes[0] << 24)
                + (bytes[1] << 16)
                + (bytes[2] << 8)
                + bytes[3]);
        }

        public static long GetSize(BinaryReader br)
        {
            byte[] bytes = br.ReadBytes(4);
            // The uint cast keeps large sizes positive, so bytes FF 00 00 00 give 4278190080
            // rather than a negative number.
            return (uint)(
                (bytes[0] << 24)
                + (bytes[1] << 16)
                + (bytes[2] << 8)
                + bytes[3]);
        }
    }
}
