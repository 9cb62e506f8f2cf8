// Stand-in for Internet Explorer's COM interop (SHDocVw). Internet Explorer is a host program that
// these machines lack: this opens nothing and prints each navigation to standard output (the URL,
// the headers and the posted bytes as text), so that what the program sends can be read.
using System;
using System.Text;

namespace SHDocVw
{
    public interface InternetExplorer
    {
        bool Visible { get; set; }

        void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers);
    }

    public class InternetExplorerClass : InternetExplorer
    {
        public bool Visible { get; set; }

        public void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            byte[] arrPostData = PostData as byte[];
            Console.WriteLine("InternetExplorer.Navigate2: " + URL);
            Console.WriteLine("Headers: " + Convert.ToString(Headers).Trim());
            Console.WriteLine("PostData: " + (arrPostData == null ? string.Empty : Encoding.ASCII.GetString(arrPostData)));
        }
    }
}
