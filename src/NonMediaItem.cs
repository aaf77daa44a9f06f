/*
 * Uses the file system creation time, converted through UTC to local time, as the shooting time.
 */
using System;

namespace RenameMe
{
    public class NonMediaItem : MediaItem
    {
        public NonMediaItem(string filePath) : base(filePath)
        {
        }

        protected override void HeaderCheck()
        {
            CreationTime = TimeZoneInfo.ConvertTimeToUtc(FileInfo.CreationTime).ToLocalTime();
        }
    }
}
