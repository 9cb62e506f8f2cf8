/*
 * Holds one file or folder entry, and can build it by parsing a single line of an FTP directory
 * listing. The parsing constructor tries the Unix-style pattern first, then the DOS-style one. A
 * line matching neither keeps the whole text as FileName, with FileType Unknown and FileSize 0.
 */
using System.Text.RegularExpressions;

namespace FtpLib
{
    public class FileInfoLib
    {
        public enum FileTypeEnum { Directory, File, Unknown }

        // drwxr-xr-x 2 user group 4096 Dec 11 06:25 name
        private static readonly Regex unixLine = new Regex(@"^(?<type>[-dl])\S{9}\S*\s+\d+\s+\S+\s+\S+\s+(?<size>\d+)\s+\w{3}\s+\d{1,2}\s+[\d:]+\s+(?<name>.+)$");

        // 12-11-26  06:25AM  <DIR>  name / 12-11-26  06:25AM  1234 name
        private static readonly Regex dosLine = new Regex(@"^\d{2}-\d{2}-\d{2,4}\s+\d{1,2}:\d{2}[AP]M\s+(?<size><DIR>|\d+)\s+(?<name>.+)$", RegexOptions.IgnoreCase);

        public FileInfoLib()
        {
            // Progress starts empty rather than null, and the parsing constructor gets the same
            // start because it chains to this one.
            Progress = string.Empty;
        }

        public FileInfoLib(string sFtpAddress, string sListLine, string sDir) : this()
        {
            FtpAddress = sFtpAddress;
            PathToUpload = sDir;
            FileType = FileTypeEnum.Unknown;
            FileName = sListLine;

            Match match = unixLine.Match(sListLine);
            if (match.Success)
            {
                FileName = match.Groups["name"].Value;
                FileSize = long.Parse(match.Groups["size"].Value);
                string sType = match.Groups["type"].Value;
                // An "l" entry matches the pattern too but stays Unknown, and its name group holds
                // the whole "link -> dir" text.
                if (sType == "d") { FileType = FileTypeEnum.Directory; }
                else if (sType == "-") { FileType = FileTypeEnum.File; }
                return;
            }

            match = dosLine.Match(sListLine);
            if (match.Success)
            {
                FileName = match.Groups["name"].Value;
                string sSize = match.Groups["size"].Value;
                // IgnoreCase lets "<dir>" match the pattern, so the size text is upper-cased
                // before the comparison.
                if (sSize.ToUpper() == "<DIR>") { FileType = FileTypeEnum.Directory; }
                else
                {
                    FileType = FileTypeEnum.File;
                    FileSize = long.Parse(sSize);
                }
            }
        }

        public string FileName { get; set; }

        public string DirName { get; set; }

        public long FileSize { get; set; }

        public FileTypeEnum FileType { get; set; }

        public string PathToUpload { get; set; }

        public string FtpAddress { get; set; }

        public string Progress { get; set; }
    }
}
