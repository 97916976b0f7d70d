// Stand-in for TidyManaged, which no registry serves here: it hands the text on to HTML Tidy from
// Debian's libtidy5deb1 through P/Invoke. Options are set by their Tidy names; text is UTF-8.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace TidyManaged
{
    public class Document : IDisposable
    {
        private const string TidyLib = "libtidy.so.5deb1";
        private readonly string source;
        private IntPtr tidyDoc;

        private Document(string source)
        {
            this.source = source;
            tidyDoc = tidyCreate();
        }

        public bool ShowWarnings { get; set; }
        public bool Quiet { get; set; }
        public bool OutputXhtml { get; set; }

        public static Document FromString(string str)
        {
            return new Document(str);
        }

        public void CleanAndRepair()
        {
            tidySetCharEncoding(tidyDoc, "utf8");
            SetOption("show-warnings", ShowWarnings);
            SetOption("quiet", Quiet);
            SetOption("output-xhtml", OutputXhtml);
            tidyParseString(tidyDoc, Encoding.UTF8.GetBytes(source + "\0"));
            tidyCleanAndRepair(tidyDoc);
        }

        public string Save()
        {
            TidyBuffer buffer = new TidyBuffer();
            tidyBufInit(ref buffer);
            try
            {
                tidySaveBuffer(tidyDoc, ref buffer);
                byte[] bytes = new byte[buffer.size];
                if (buffer.size > 0) Marshal.Copy(buffer.bp, bytes, 0, (int)buffer.size);
                return Encoding.UTF8.GetString(bytes);
            }
            finally
            {
                tidyBufFree(ref buffer);
            }
        }

        public void Dispose()
        {
            if (tidyDoc == IntPtr.Zero) return;
            tidyRelease(tidyDoc);
            tidyDoc = IntPtr.Zero;
        }

        private void SetOption(string name, bool value)
        {
            tidyOptSetBool(tidyDoc, tidyOptGetIdForName(name), value ? 1 : 0);
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct TidyBuffer
        {
            public IntPtr allocator;
            public IntPtr bp;
            public uint size;
            public uint allocated;
            public uint next;
        }

        [DllImport(TidyLib)] private static extern IntPtr tidyCreate();
        [DllImport(TidyLib)] private static extern void tidyRelease(IntPtr tdoc);
        [DllImport(TidyLib)] private static extern int tidySetCharEncoding(IntPtr tdoc, string encnam);
        [DllImport(TidyLib)] private static extern int tidyOptGetIdForName(string optnam);
        [DllImport(TidyLib)] private static extern int tidyOptSetBool(IntPtr tdoc, int optId, int val);
        [DllImport(TidyLib)] private static extern int tidyParseString(IntPtr tdoc, byte[] content);
        [DllImport(TidyLib)] private static extern int tidyCleanAndRepair(IntPtr tdoc);
        [DllImport(TidyLib)] private static extern int tidySaveBuffer(IntPtr tdoc, ref TidyBuffer outbuf);
        [DllImport(TidyLib)] private static extern void tidyBufInit(ref TidyBuffer buf);
        [DllImport(TidyLib)] private static extern void tidyBufFree(ref TidyBuffer buf);
    }
}
