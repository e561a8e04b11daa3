namespace FileMancer.CommonAdmin
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// One file extension of a user's filter and whether it is included. Its text is "+" or "-"
    /// followed by the extension.
    /// </summary>
    public class FileTypeSpec
    {
        private const char IncludedMark = '+';
        private const char ExcludedMark = '-';

        public string fileExtension = string.Empty;
        public bool included = true;

        public FileTypeSpec()
        {
        }

        public FileTypeSpec(string text)
        {
            included = text[0] == IncludedMark;
            fileExtension = text.Substring(1);
        }

        public override string ToString()
        {
            return (included ? IncludedMark : ExcludedMark) + fileExtension;
        }

        public static List<FileTypeSpec> GetFileTypeSpecs(IEnumerable<string> extensions)
        {
            return extensions.Select(extension => new FileTypeSpec { fileExtension = extension }).ToList();
        }

        public static List<FileTypeSpec> DeepCopy(List<FileTypeSpec> fileTypes)
        {
            return fileTypes.Select(fileType => new FileTypeSpec { fileExtension = fileType.fileExtension, included = fileType.included }).ToList();
        }

        public static bool ContainsExtension(List<FileTypeSpec> fileTypes, string extension)
        {
            return fileTypes.Any(fileType => string.Equals(fileType.fileExtension, extension, StringComparison.OrdinalIgnoreCase));
        }
    }
}
