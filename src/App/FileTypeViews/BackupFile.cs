using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Resources;

namespace App.FileTypeViews
{
    // Keeps a rotating set of timestamped, checksummed copies of a text file.
    class BackupFile
    {
        const string EndMarker = "<EOF>";
        const string TimestampFormat = "yyyyMMdd_HHmmss_fffffff";

        /// <summary>
        /// Slot of the newest valid backup; SaveBackup writes to the slot after it.
        /// </summary>
        int mCurrentSlot;
        int mSlotCount = 10;
        string mPath = string.Empty;
        /// <summary>
        /// Lines of the last saved or loaded backup, used to skip saving unchanged text.
        /// </summary>
        string[] mLastLines = new string[0];

        internal BackupFile(string path, int slotCount)
        {
            mPath = path;
            mSlotCount = slotCount;
        }

        string FileName
        {
            get { return Path.GetFileName(mPath); }
        }

        string DirectoryName
        {
            get { return Path.GetDirectoryName(mPath); }
        }

        // Returns the file's content without its trailer, or an empty string if it cannot be verified.
        string ReadVerified(string path)
        {
            // An empty result stands for missing, unreadable or unverified files.
            string text = string.Empty;
            if (!File.Exists(path))
                return text;

            try
            {
                text = File.ReadAllText(path).Trim();
            }
            catch (Exception ex)
            {
                Logger.Log(StringTable.GetString607() + path + StringTable.GetString608() + ex.Message);
                return text;
            }

            string error = string.Empty;
            string endMarker = StringTable.GetString609();
            // A file ending in the end marker is accepted without a checksum check.
            if (text.EndsWith(endMarker))
            {
                text = text.Substring(0, text.Length - endMarker.Length).Trim();
            }
            else
            {
                int lastLineStart = text.LastIndexOf(Environment.NewLine);
                if (lastLineStart < 0)
                {
                    error = StringTable.GetString614();
                }
                else
                {
                    string lastLine = text.Substring(lastLineStart).Trim();
                    if (!lastLine.StartsWith(StringTable.GetString610()) || !lastLine.EndsWith(StringTable.GetString611()))
                    {
                        error = StringTable.GetString614();
                    }
                    else
                    {
                        int storedHash;
                        // Drops the three leading and one trailing trailer characters, leaving the
                        // signed hash text.
                        if (!int.TryParse(lastLine.Substring(3, lastLine.Length - 4), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out storedHash))
                        {
                            error = StringTable.GetString612();
                        }
                        else
                        {
                            // The hash covers the trimmed text above the trailer line.
                            text = text.Substring(0, lastLineStart).Trim();
                            if (storedHash != text.ComputeHash())
                                error = StringTable.GetString613();
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(error))
            {
                text = string.Empty;
                Logger.Log(StringTable.GetString615() + path + StringTable.GetString616() + error);
            }
            return text;
        }

        // Returns the lines of the newest valid backup and deletes invalid ones.
        internal string[] GetValidBackupLines()
        {
            mLastLines = new string[0];
            DateTime newest = DateTime.MinValue;
            string baseName = Path.GetFileNameWithoutExtension(FileName);
            string pattern = baseName + StringTable.GetString617() + Path.GetExtension(FileName);

            foreach (string file in Directory.GetFiles(DirectoryName, pattern))
            {
                bool delete = false;
                // Skips the base name and one separator character; what is left must be the slot
                // number.
                string suffix = Path.GetFileNameWithoutExtension(file).Substring(baseName.Length + 1);
                int slot;
                if (!int.TryParse(suffix, out slot))
                    continue;

                if (slot < 0 || slot >= mSlotCount)
                {
                    delete = true;
                }
                else
                {
                    string content = ReadVerified(file);
                    if (string.IsNullOrWhiteSpace(content))
                    {
                        delete = true;
                    }
                    else
                    {
                        string[] lines = content.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                        if (lines.Length == 0)
                        {
                            delete = true;
                        }
                        else
                        {
                            DateTime stamp = ParseTimestamp(lines[0]);
                            // Out-of-range or future timestamps mark the file invalid, so a wrong
                            // clock can remove backups.
                            if (stamp == DateTime.MinValue || stamp > DateTime.UtcNow || stamp < new DateTime(2019, 2, 22).ToUniversalTime())
                            {
                                delete = true;
                            }
                            else if (stamp > newest)
                            {
                                newest = stamp;
                                mCurrentSlot = slot;
                                // The first line is the timestamp, so it is not part of the
                                // returned content.
                                mLastLines = lines.Skip(1).ToArray();
                            }
                        }
                    }
                }

                if (delete)
                {
                    try
                    {
                        File.Delete(file);
                        Logger.Log(StringTable.GetString618() + file + StringTable.GetString438());
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(StringTable.GetString619() + file + StringTable.GetString608() + ex.Message);
                    }
                }
            }
            return mLastLines;
        }

        static DateTime ParseTimestamp(string text)
        {
            DateTime stamp = DateTime.MinValue;
            if (DateTime.TryParseExact(text, StringTable.GetString620(), CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out stamp))
            {
                stamp = stamp.ToUniversalTime();
            }
            return stamp;
        }

        // Writes the text to the next slot unless it matches the last saved lines.
        internal void SaveBackup(string text)
        {
            // Empty lines are dropped, so texts that differ only in blank lines count as equal.
            string[] lines = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (mLastLines.SequenceEqual(lines))
                return;

            // Remembered so the loop stops after one full pass over every slot.
            int startSlot = mCurrentSlot;
            while (true)
            {
                // With one slot, the same file is rewritten each time.
                if (mSlotCount > 1)
                {
                    mCurrentSlot = (mCurrentSlot + 1) % mSlotCount;
                    if (mCurrentSlot == startSlot)
                    {
                        Logger.Log(StringTable.GetString621() + mPath + StringTable.GetString438());
                        return;
                    }
                }

                string baseName = Path.GetFileNameWithoutExtension(FileName);
                string target = Path.Combine(DirectoryName, baseName + StringTable.GetString622() + mCurrentSlot + Path.GetExtension(FileName));

                string content = DateTime.UtcNow.ToString(StringTable.GetString620(), CultureInfo.InvariantCulture);
                foreach (string line in lines)
                {
                    content = content + Environment.NewLine + line;
                }

                // The hash covers timestamp and lines, matching what ReadVerified strips and
                // recomputes.
                int hash = content.ComputeHash();
                string trailer = string.Format(StringTable.GetString623(), hash.ToString(StringTable.GetString624(), CultureInfo.InvariantCulture));

                try
                {
                    File.WriteAllText(target, content + Environment.NewLine + trailer);
                }
                catch (Exception ex)
                {
                    Logger.Log(StringTable.GetString625() + target + StringTable.GetString608() + ex.Message);
                    if (mSlotCount > 1)
                        continue;
                    break;
                }

                // Reads the file back to confirm it was stored intact before treating it as saved.
                if (ReadVerified(target) == content)
                {
                    mLastLines = lines;
                    return;
                }

                Logger.Log(StringTable.GetString626() + target + StringTable.GetString627());
                if (mSlotCount <= 1)
                    break;
            }
        }
    }
}
