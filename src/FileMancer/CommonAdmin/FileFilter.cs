namespace FileMancer.CommonAdmin
{
    using System.Collections.Generic;

    /// <summary>
    /// Which files a user sees: the listed file types (an empty list means all types) less the
    /// excluded paths. Written in the packet text form, so two filters with the same text are equal.
    /// </summary>
    public class FileFilter : Packet
    {
        public List<FileTypeSpec> includedFileTypes = new List<FileTypeSpec>();
        public List<string> excludes = new List<string>();
    }
}
