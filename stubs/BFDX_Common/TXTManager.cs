// Replacement for the maker's TXTManager (library not available), written from its callers (ConfigCodec, RadioProgrammer).
using System.Collections.Generic;
using System.IO;

namespace BFDX_Common
{
    public class TXTManager
    {
        public IList<string> ReadTxt(string path)
        {
            return File.ReadAllLines(path);
        }

        public void WriteTxt(string path, IList<string> lines)
        {
            File.WriteAllLines(path, lines);
        }
    }
}
