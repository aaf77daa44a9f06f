/*
 * Reads a movie's timing from its header. HeaderCheck walks top-level chunks to the moov chunk,
 * and MovieHeaderCheck reads the mvhd values that follow it. Any exception during the walk
 * disables the item with an InvalidFile note.
 */
using System;
using System.IO;
using System.Text;

namespace RenameMe
{
    public class Mov : MediaItem
    {
        public override bool IsVideo
        {
            get { return true; }
        }
        public Mov(string filePath) : base(filePath)
        {
        }

        protected override void HeaderCheck()
        {
            FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
            BR = new BinaryReader(FS, Encoding.ASCII);

            try
            {
                bool found = false;
                while (true)
                {
                    // The walk stops at moov, or when the next chunk would start at or past the
                    // end. A zero size throws.
                    Chunk chunk = Chunk.GetChunk(FS.Position, BR);
                    // MOOVアトムを探す
                    if (chunk.Type == ChunkType.moov)
                    {
                        // mvhdの時間情報を取り出す
                        MovieHeaderCheck(FS, BR);
                        found = true;
                        break;
                    }
                    if (chunk.NextOffset >= FS.Length) break;
                    if (chunk.Size == 0) throw new Exception("sizeなしのchunk出現");
                    FS.Position = chunk.NextOffset;
                }
                if (!found) throw new Exception("moov chunk not found");
            }
            catch (Exception)
            {
                RenameFlag = RenameStatus.Disabled;
                Note = Properties.Resources.InvalidFile;
            }
            finally
            {
                if (BR != null) BR.Close();
            }
        }

        private void MovieHeaderCheck(FileStream fs, BinaryReader br)
        {
            if (Chunk.GetChunk(fs.Position, br).Type == ChunkType.mvhd)
            {
                // バージョンとフラグを読み飛ばす
                fs.Position += 4;
                // 動画ファイルの作成日をmvhdチャンクの値から算出
                long cTime = Chunk.GetSize(br);
                // Values are seconds since 1904. Year1904 is already local time, so the second
                // ToLocalTime changes nothing.
                CreationTime = MediaItem.Year1904.AddSeconds(cTime).ToLocalTime();
                CreationTimeCheck();
                // Mov最終更新時間
                cTime = Chunk.GetSize(br);
                ModificationTime = (MediaItem.Year1904.AddSeconds(cTime)).ToLocalTime();
                // タイムスケール
                long timeScale = Chunk.GetSize(br);
                // タイムスケール単位の動画の長さ
                long scaledDuration = Chunk.GetSize(br);
                // 動画時間の長さ
                long ticks = scaledDuration * TimeSpan.TicksPerSecond / timeScale;
                Duration = new TimeSpan(ticks);
            }
            else
            {
                RenameFlag = RenameStatus.Disabled;
                Note = Properties.Resources.ShootingDateNotSet;
            }
        }
    }
}
